using System;
using System.Net.Sockets;
using System.ServiceModel;
using System.Collections.Generic;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.MetaInfo;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;

/// <summary>
/// Class implements the proxy for the Station object.
/// </summary>


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// The Station coordinates the SMT processing for a group of modules, from the conveyors 
    /// to the boardhandling to the machining of the boards.  
    /// </summary>
    public sealed partial class Station : ServerObjectBase, Business.Interfaces.IDownloadableDevice, Business.Interfaces.IStation, Business.Interfaces.IRestrictionTargetBase
    {

        #region Public Methods

        /// <summary>
        /// Get if a specific configuration is enabled or not. It's enabled if the configure type is Recommended or Possible, false when configure type is Forbidden.
        /// </summary>
        /// <param name="stc">Input StationTopologyConfiguration</param>
        /// <param name="sre">Input StationRestrictionElements</param>
        public Business.Types.ConfigureType GetConfiguredType(Business.Types.StationTopologyConfiguration stc, Business.Types.StationRestrictionElements sre)
        {
            try
            {
                // The service contract takes plain ints, so the enums travel as their underlying
                // values.
                int nstc = (int)(stc);
                int nsre = (int)(sre);

                int result = 0;
                int nTries = 0;
                // The loop ends only through the break after a completed call or when nTries
                // reaches SessionInstance.MaxNumberOfRetryAttempts. Both helpers take nTries by
                // reference, so they, not this method, decide how the count advances. Only
                // CommunicationException and SocketException are retried here. Any other exception
                // leaves the loop at once and reaches the outer catch.
                while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
						// If the service is not alive then force a check to confirm the connection
						// Attempt to re-connect if not. We check on the service alive flag since 
						// some functional calls can take a long time and we would rather wait for
						// them to complete before deciding to attempt a connection again.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
							// Loop around to attempt the call again
							continue;
						}

                        // Call the remote method.
                        result = GetChannel().GetConfiguredType_Int_Long(OID_Long, nstc, nsre);
                        // If there wasn't an exception thrown then mark the remote call as a success
                        // so we avoid the connection checks
                        SessionInstance.IsServiceAlive = true;
                        // Success, break out of the while loop
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                    }
                }

				// The cast to ConfigureType does not check that the int names a member, so an
				// unexpected server value passes through as an unnamed enum value. result keeps
				// its starting 0 unless a call completed.
				return (Business.Types.ConfigureType)result;
            }
            catch (Exception ex)
            {
                // throw; rethrows the same exception with its stack trace. Logging here does not
                // change what the caller catches.
                Logger.DoLog("Station.GetConfiguredType_Int(): Got exception!", 
                           Logger.LogLevel.Error, ex);
                throw;
            }        
        }

        /// <summary>
        /// Returns if a specific topology configuration is enabled or not. It's enabled when pstcState = Recommended or Possible.
        /// This method has two StationRestrictionElements parameters.
        /// This method overrides the GetConfiguredType based method from ITopologyManager.
        /// </summary>
        /// <param name="stc">pstcState</param>
        /// <param name="sre1">pre1</param>
        /// <param name="sre2">pre2</param>
        public Business.Types.ConfigureType GetConfiguredType(Business.Types.StationTopologyConfiguration stc, Business.Types.StationRestrictionElements sre1, Business.Types.StationRestrictionElements sre2)
        {
            try
            {
                int nstc = (int)(stc);
                int nsre1 = (int)(sre1);
                int nsre2 = (int)(sre2);

                int result = 0;
                int nTries = 0;
                // Same retry rules as the two-argument overload. The two restriction elements are
                // sent in the order the caller gave them.
                while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
						// If the service is not alive then force a check to confirm the connection
						// Attempt to re-connect if not. We check on the service alive flag since 
						// some functional calls can take a long time and we would rather wait for
						// them to complete before deciding to attempt a connection again.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
							// Loop around to attempt the call again
							continue;
						}

                        // Call the remote method.
                        result = GetChannel().GetConfiguredType2_Int_Long(OID_Long, nstc, nsre1, nsre2);
                        // If there wasn't an exception thrown then mark the remote call as a success
                        // so we avoid the connection checks
                        SessionInstance.IsServiceAlive = true;
                        // Success, break out of the while loop
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                    }
                }
                // As in the other overload, an int with no named member still casts without error.
                return (Business.Types.ConfigureType)result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.GetConfiguredType2_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }        
        }
        /// <summary>
        /// This method gets the configurability of a station restriction element for the default station topology.It is true when pstcState is Recommended.
        /// </summary>
        /// <param name="sre">pre</param>
        /// <param name="configureType">pct</param>
        public bool DefaultTopologySupports(Business.Types.StationRestrictionElements sre, Business.Types.ConfigureType configureType)
        {
            try
            {
                int nsre = (int)(sre);
                int nct = (int)(configureType);


                // false is the starting value, so it is also what is returned if no call completed
                // before the loop ended.
                bool result = false;
                int nTries = 0;
                while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
						// If the service is not alive then force a check to confirm the connection
						// Attempt to re-connect if not. We check on the service alive flag since 
						// some functional calls can take a long time and we would rather wait for
						// them to complete before deciding to attempt a connection again.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
							// Loop around to attempt the call again
							continue;
						}

                        // Call the remote method.
                        result = GetChannel().DefaultTopologySupports_Int_Long(OID_Long, nsre, nct);
                        // If there wasn't an exception thrown then mark the remote call as a success
                        // so we avoid the connection checks
                        SessionInstance.IsServiceAlive = true;
                        // Success, break out of the while loop
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                    }
                }

                return result;

            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.DefaultTopologySupports_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }        
        }

        /// <summary>
        /// Returns the configurability of a restriction element based on an between the restriction element and a configure type. It's true when the status is Recommended.
        /// This method overrides the DefaultTopologySupports method from ITopologyManager.
        /// </summary>
        /// <param name="sre1">pre1</param>
        /// <param name="sre2">pre2</param>
        /// <param name="configureType">pcs</param>
        public bool DefaultTopologySupports(Business.Types.StationRestrictionElements sre1, Business.Types.StationRestrictionElements sre2, Business.Types.ConfigureType configureType)
        {
            try
            {
                int nsre1 = (int)(sre1);
                int nsre2 = (int)(sre2);
                int ncs = (int)(configureType);

                // The restriction elements come first and the configure type last, matching the
                // order DefaultTopologySupports2_Int_Long expects.
                bool result = false;
                int nTries = 0;
                while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
						// If the service is not alive then force a check to confirm the connection
						// Attempt to re-connect if not. We check on the service alive flag since 
						// some functional calls can take a long time and we would rather wait for
						// them to complete before deciding to attempt a connection again.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
							// Loop around to attempt the call again
							continue;
						}

                        // Call the remote method.
                        result = GetChannel().DefaultTopologySupports2_Int_Long(OID_Long, nsre1, nsre2, ncs);
                        // If there wasn't an exception thrown then mark the remote call as a success
                        // so we avoid the connection checks
                        SessionInstance.IsServiceAlive = true;
                        // Success, break out of the while loop
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.DefaultTopologySupports2_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }        
        }
        /// <summary>
        /// Retrieves the offset in X, Y and Z-axis of all GlobalAssemblingHeadHolders which belong to a parent Station.
        /// </summary>
        /// <param name="pdX">ppdX</param>
        /// <param name="pdY">ppdY</param>
        /// <param name="pdZ">ppdZ</param>
        public void GetOffset(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                // The server fills these temporaries, not the out parameters. The caller's values
                // change only once, after the loop.
                double tempdX = 0, tempdY = 0, tempdZ = 0;
                // Out parameters must be assigned before a normal return. The zeros cover that
                // even though the copy below overwrites them.
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                int nTries = 0;
                while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
						// If the service is not alive then force a check to confirm the connection
						// Attempt to re-connect if not. We check on the service alive flag since 
						// some functional calls can take a long time and we would rather wait for
						// them to complete before deciding to attempt a connection again.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
							// Loop around to attempt the call again
							continue;
						}

                        // Call the remote method.
                        GetChannel().GetOffset_Long(OID_Long, out tempdX, out tempdY, out tempdZ);
                        // If there wasn't an exception thrown then mark the remote call as a success
                        // so we avoid the connection checks
                        SessionInstance.IsServiceAlive = true;
                        // Success, break out of the while loop
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                    }
                }
                // Copied only after the loop, so the caller sees either the values from the
                // completed call or the zeros above.
                pdX = tempdX;
                pdY = tempdY;
                pdZ = tempdZ;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.GetOffset(): Got exception!", 
                           Logger.LogLevel.Error, ex);
                throw;
            }        
        }

        /// <summary>
        /// Sets the offset in X, Y and Z-axis for all GlobalAssemblingHeadHolders which 
        /// belong to a parent Station.
        /// </summary>
        /// <param name="dX">pdX</param>
        /// <param name="dY">pdY</param>
        /// <param name="dZ">pdZ</param>
        public void SetOffset(double dX, double dY, double dZ)
        {
            try
            {
                // The call below sends these copies, while the business rule check receives the
                // original arguments.
                double localdX = dX;
                double localdY = dY;
                double localdZ = dZ;
                // This TransactionScope is built from the session, so it is not the
                // System.Transactions type. Commit is reached only after the retry loop finishes
                // without an exception. If the call throws, the using block disposes the scope
                // without Commit having run.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nTries = 0;
                    while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive then force a check to confirm the connection
                            // Attempt to re-connect if not. We check on the service alive flag since 
                            // some functional calls can take a long time and we would rather wait for
                            // them to complete before deciding to attempt a connection again.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
                                // Loop around to attempt the call again
                                continue;
                            }

                            ((Contracts.Service.Business.Objects.IStation)GetChannel()).SetOffset_Long(OID_Long, localdX, 
                                                                                                                       localdY, 
                                                                                                                       localdZ);
                            // If there wasn't an exception thrown then mark the remote call as a success
                            // so we avoid the connection checks
                            SessionInstance.IsServiceAlive = true;
                            // Success, break out of the while loop
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTries, ex, SessionInstance);
                        }
                    }

                    scope.Commit();
                }
                // This runs after the scope has been disposed and only when nothing above threw.
                // It receives the values the caller passed, not the local copies.
                OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.SetOffset(): Got exception!", 
                           Logger.LogLevel.Error, ex);
                throw;
            }        
        }

        #endregion


        #region Channel

        #region Channel

        private Contracts.Service.Business.Objects.IStation GetChannel()
        {
            // GetChannel is called again on every attempt, so a retry uses whatever channel the
            // session manager returns at that moment. The string key selects the IStation channel
            // within this session.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IStation>("IStation", SessionInstance);
        }

        /// <summary>
        /// An explicit interface member, reachable only through IProxy. It hands out the raw
        /// service channel, not this proxy.
        /// </summary>
        Object IProxy.GetProxy()
        {
            return GetChannel();
        }        
        
        #endregion

        #endregion


        #region Notifications

        #region ProcessCreateNotification


        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // AID_Int carries the association id as an int. Only the comments and external links
            // associations are routed to fields here. Every other id, named or not, goes to the
            // custom hook.
            Types.AssociationId associationID = (Types.AssociationId)notificationCreate.AID_Int;
            switch (associationID)
            {
                case Types.AssociationId.Station_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case Types.AssociationId.Station_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    // Process custom objects
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        #endregion


        #region ProcessDelete


        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The first collection that claims the OID ends the search. Comments are tried before
            // external links, and the custom hook sees only OIDs that neither claimed. A true
            // result means the deletion was handled by this object.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }


            // Process custom objects
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        #endregion


        #region ProcessUpdateNotification



        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet is applied on its own, with the version it carries. The casts unbox
            // NewValue, so its boxed type must match exactly: a double property sent as a boxed
            // int throws InvalidCastException. That exception leaves the foreach, so later packets
            // in the same notification are not applied.
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                // PropertyId_Int is cast without a range check. An id with no case below, named or
                // not, goes to the custom hook instead of failing here.
                Types.PropertyId propertyID = (Types.PropertyId)(packet.PropertyId_Int);
                switch (propertyID)
                {
                case Types.PropertyId.Station_CanScanComponentBarcodes:
                    SetVersionAndUpdate(Types.PropertyId.Station_CanScanComponentBarcodes, nVersion, ref _fieldCanScanComponentBarcodes, (bool)packet.NewValue);
                    break;
                case Types.PropertyId.Station_HasPCBBarcodeReadingSystem:
                    SetVersionAndUpdate(Types.PropertyId.Station_HasPCBBarcodeReadingSystem, nVersion, ref _fieldHasPCBBarcodeReadingSystem, (bool)packet.NewValue);
                    break;
                case Types.PropertyId.Station_OffsetX:
                    SetVersionAndUpdate(Types.PropertyId.Station_OffsetX, nVersion, ref _fieldOffsetX, (double)packet.NewValue);
                    break;
                case Types.PropertyId.Station_OffsetY:
                    SetVersionAndUpdate(Types.PropertyId.Station_OffsetY, nVersion, ref _fieldOffsetY, (double)packet.NewValue);
                    break;
                case Types.PropertyId.Station_OffsetZ:
                    SetVersionAndUpdate(Types.PropertyId.Station_OffsetZ, nVersion, ref _fieldOffsetZ, (double)packet.NewValue);
                    break;
                case Types.PropertyId.Station_SkipPCB:
                    // Unboxing to an enum accepts a boxed value of that enum or of its underlying
                    // integral type.
                    SetVersionAndUpdate(Types.PropertyId.Station_SkipPCB, nVersion, ref _fieldSkipPCB, (Business.Types.SkipBoardWithUnknownBarcode)packet.NewValue);
                    break;
                case Types.PropertyId.Station_IPName:
                    SetVersionAndUpdate(Types.PropertyId.Station_IPName, nVersion, ref _fieldIPName, (string)packet.NewValue);
                    break;
                case Types.PropertyId.Station_IPAddress:
                    SetVersionAndUpdate(Types.PropertyId.Station_IPAddress, nVersion, ref _fieldIPAddress, (int)packet.NewValue);
                    break;
                case Types.PropertyId.Station_FixedConveyorRailDefaultDistanceOffset:
                    SetVersionAndUpdate(Types.PropertyId.Station_FixedConveyorRailDefaultDistanceOffset, nVersion, ref _fieldFixedConveyorRailDefaultDistanceOffset, (double)packet.NewValue);
                    break;
                case Types.PropertyId.Station_Allow407TraceSOKO:
                    SetVersionAndUpdate(Types.PropertyId.Station_Allow407TraceSOKO, nVersion, ref _fieldAllow407TraceSOKO, (bool)packet.NewValue);
                    break;
                case Types.PropertyId.Station_MaxNumberOfPlacementsPerGantry:
                    SetVersionAndUpdate(Types.PropertyId.Station_MaxNumberOfPlacementsPerGantry, nVersion, ref _fieldMaxNumberOfPlacementsPerGantry, (int)packet.NewValue);
                    break;
                case Types.PropertyId.Station_TraceabilitySystem:
                    SetVersionAndUpdate(Types.PropertyId.Station_TraceabilitySystem, nVersion, ref _fieldTraceabilitySystem, (bool)packet.NewValue);
                    break;
                case Types.PropertyId.Station_HardwareConfiguration:
                    // A reference arrives as a long object id rather than an object. The helper
                    // gets the cached reference, the stored id and the new id together.
                    SetVersionAndUpdateReference<HardwareConfiguration>(Types.PropertyId.Station_HardwareConfiguration, nVersion, ref _fieldHardwareConfiguration, _fieldHardwareConfigurationId, (long)packet.NewValue);
                    break;
                case Types.PropertyId.Station_EnableAlternativeComponents:
                    SetVersionAndUpdate(Types.PropertyId.Station_EnableAlternativeComponents, nVersion, ref _fieldEnableAlternativeComponents, (bool)packet.NewValue);
                    break;
                case Types.PropertyId.Station_OddShapedComponentOption:
                    SetVersionAndUpdate(Types.PropertyId.Station_OddShapedComponentOption, nVersion, ref _fieldOddShapedComponentOption, (bool)packet.NewValue);
                    break;
                case Types.PropertyId.Station_SoftwareVersion:
                    SetVersionAndUpdate(Types.PropertyId.Station_SoftwareVersion, nVersion, ref _fieldSoftwareVersion, (string)packet.NewValue);
                    break;
                case Types.PropertyId.Station_DefaultStationTopologyConfiguration:
                    SetVersionAndUpdate(Types.PropertyId.Station_DefaultStationTopologyConfiguration, nVersion, ref _fieldDefaultStationTopologyConfiguration, (Business.Types.StationTopologyConfiguration)packet.NewValue);
                    break;
                case Types.PropertyId.Station_WhisperDownTheLine:
                    SetVersionAndUpdate(Types.PropertyId.Station_WhisperDownTheLine, nVersion, ref _fieldWhisperDownTheLine, (bool)packet.NewValue);
                    break;
                case Types.PropertyId.Station_StaticVisionSystem:
                    SetVersionAndUpdateReference<StaticVisionSystem>(Types.PropertyId.Station_StaticVisionSystem, nVersion, ref _fieldStaticVisionSystem, _fieldStaticVisionSystemId, (long)packet.NewValue);
                    break;
			    default:
                    // Process custom objects
                    OnCustomProcessUpdateNotification(packet);                  
				    break;
                }
            }
        }
        #endregion

        #endregion


        #region Find

        #region FindObject

        /// <summary>
        /// Check whether in Oid points to this object or an object that is debugging in an association of this object.
        /// </summary>
        /// <param name="nOid">Id to search for.</param>
        /// <returns>Object that was found, or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so this obsolete overload returns exactly what the
            // long overload returns, including its logging.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Check whether in Oid points to this object or an object that is debugging in an association of this object.
        /// </summary>
        /// <param name="nOid">Id to search for.</param>
        /// <returns>Object that was found, or null.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject result = null;

            // This log header can occur twice, which is a lot of logging. choose the second one to repeat. Should not occupy a lot of resourses since this method does not go to the server.
            if(Logger.IsDebugEnabled)
            {
               // Only this start message is gated by IsDebugEnabled. The result message in the
               // finally block is always passed to DoLog.
               Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.FindObject(): Got exception!", 
                           Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // finally also runs when InternalFindObject throws. result is then still null, so
                // a not-found message is logged after the error entry.
                if (result != null) 
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", 
                        nOid, result.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", 
                        nOid, this.ToString());
                }
            }
            return result;
        }

        #endregion


        #region FindObjectDeep


        /// <summary>
        /// Check whether in Oid points to this object or an object that is debugging in an association of this object.
        /// </summary>
        /// <param name="nOid">Object to search for.</param>
        /// <returns>Object that was found, or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Lossless widening, as for FindObject.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Check whether in Oid points to this object or an object that is debugging in an association of this object.
        /// </summary>
        /// <param name="nOid">Object to search for.</param>
        /// <returns>Object that was found, or null.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject result = null;

            // This log header can occur twice, which is a lot of logging. choose the second one to repeat. Should not occupy a lot of resourses since this method does not go to the server.
            if(Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.FindObjectDeep(): Got exception!", 
                           Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // As in FindObject, an exception leaves result null, so the not-found message
                // follows the error entry.
                if (result != null) 
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", 
                        nOid, result.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", 
                        nOid, this.ToString());
                }
            }
            return result;
        }
        #endregion


        #region GetChildServerObjects

        /// <summary>
        /// Retrieves all related ServerObjectBases up to a specific hierarchylevel. (0 = only the owned child ServerObjects)
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include Cached objects</param>
        /// <param name="nHierarchyLevel">Level in hierarchy from starting object.</param>
        /// <param name="dictServerObjects">Dictionary containing a <c>ServerObjectBase</c> and Hierarchy Level.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, 
                                                   int  nHierarchyLevel, 
                                                   Dictionary<ServerObjectBase, int> dictServerObjects) 
        {
            // Check if the inParams are valid.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            // This log header can occure twice, which is a lot of logging. choose the second one to repeat. Should not occupy a lot of resourses since this method does not go to the server.
            if(Logger.IsDebugEnabled)
            {
               // The start message is gated by IsDebugEnabled, while the count message below is
               // always passed to DoLog.
               Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", 
                              bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog ("Station.GetChildServerObjects(): Got exception!", 
                           Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // dictServerObjects.Count is read here even when the call above threw. That is why
                // the null check sits before the try: a null dictionary would otherwise fail
                // inside this finally and hide the original exception. The count covers the whole
                // dictionary as it stands after the call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", 
                               bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(),
                               dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Retrieves all owned SubObject
        /// </summary>
        /// <param name="childObjects">List of the child objects of a SubObject. </param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Check if the inParams are valid.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                // The ArgumentNullException above is thrown before this try. It reaches the caller
                // without an error log entry.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.GetChildSubObjects(): Got exception!", 
                           Logger.LogLevel.Error, ex);
                throw;
            }        
        }

        #endregion


        #region FindServerObject

        /// <summary>
        /// Searches for the Id in the specific ServerObjects in the ServerObjectContextManager.
        /// </summary>
        /// <param name="nServerObjectId">ServerObjects to search for.</param>
        /// <returns>ServerObject that was found, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Lossless widening, as for FindObject.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches for the Id in the specific ServerObjects in the ServerObjectContextManager.
        /// </summary>
        /// <param name="nServerObjectId">ServerObjects to search for.</param>
        /// <returns>ServerObject that was found, otherwise null.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;

            // This log header can occur twice, which is a lot of logging. choose the second one to repeat. Should not occupy a lot of resourses since this method does not go to the server.
            if(Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.FindServerObject(): Got exception!", 
                           Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // If InternalFindServerObject threw, result is still null here, so the not-found
                // message is logged after the error entry.
                if (result != null) 
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", 
                        nServerObjectId, result.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", 
                        nServerObjectId, this.ToString());
                }
            }
            return result;
        }

        #endregion


        #region IsReferencedInHierarchy


        /// <summary>
        /// Searches in the object hierarchy for the object references and checks the modify attributes on the owner-associations of those references.
        /// </summary>
        /// <param name="nOid">Object that needs to be checked</param>
        /// <returns>Whether this object or any of its children (strong associations) references the object with id.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Lossless widening, as for FindObject.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Searches in the object hierarchy for the object references and checks the modify attributes on the owner-associations of those references.
        /// </summary>
        /// <param name="nOid">Object that needs to be checked</param>
        /// <returns>Whether this object or any of its children (strong associations) references the object with id.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;
            // This log header can occur twice, which is a lot of logging. choose the second one to repeat. Should not occupy a lot of resourses since this method does not go to the server.
            if(Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            try
            {
                // Search for Object in the Station children.
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.IsReferencedInHierarchy(): Got exception!", 
                           Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // result stays false if the search threw, so this line then reports false after
                // the error entry has been written.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", 
                     nOid, result, this.ToString());
            }        
            return result;
        }

        #endregion

        #endregion
    }
}
