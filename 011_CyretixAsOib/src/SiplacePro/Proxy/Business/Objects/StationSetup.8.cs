/*
 * Keeps a client-side StationSetup in step with its server object and forwards station queries to
 * that server over the IStationSetup channel. Server notifications flow in through the create,
 * delete-sub-object and update handlers, which fill, clear or overwrite the fields for child
 * objects and properties, and pass any id they do not recognize to a custom hook. Each remote call
 * runs the same pattern: copy the arguments, loop on the retry counter with a liveness check, call
 * the channel fetched from SessionManager, then commit a TransactionScope. Two of the queries then
 * run their result through a business rule hook before returning it. FindObject and FindObjectDeep
 * only add logging around internal lookups.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses ;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Base class overrides

        /// <summary>
        /// Update the client representation to match the server side object which referenced this one.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
#pragma warning disable 612, 618
            // Any exception, including one that escapes the retry helpers, is logged at error
            // level by the outer catch and rethrown unchanged, so the caller still sees the
            // original failure.
            try
            {
              
                // The start message is written only when debug logging is on.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting StationSetup.OnUpdatedAssociation()");
								}


// retryCount is never incremented by this loop itself. It changes only through the ref parameter
// of the ReliableChannelHelper calls, so the loop ends either at the break after a successful call
// or when those helpers push the counter up to SessionInstance.MaxNumberOfRetryAttempts.
int retryCount = 0;
						while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the service is marked dead and the session is not
								// initializing, no call is made on this pass; ForceCheckAlive gets
								// the counter instead and the loop goes round again. During
								// initialization the call goes ahead even if the service is marked
								// dead.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								
								}
								else
								{
// The server is told that the association identified by _aid changed. ServerObjectId fills both
// the first and third positions here, while the query methods below pass this.OID first.
GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
// A successful call marks the service alive again, so later calls on this session go straight to
// the channel instead of the liveness check.
SessionInstance.IsServiceAlive = true;
										break;
								}
							}
							catch(System.ServiceModel.CommunicationException commException)
							{
								// Only communication and socket errors are handed to the retry
								// helper; any other exception leaves the loop and reaches the
								// outer catch.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
							}
							catch(System.Net.Sockets.SocketException SocketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
							}
						}


            }
            catch (Exception exc)
            {
                // The error is logged with the exception attached before the bare throw rethrows
                // it with its stack intact.
                Logger.DoLog("StationSetup.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
                                
                throw ;
            }
#pragma warning restore 612, 618
        } //Proxy class: OnUpdatedAssociation

        #endregion Base class overrides


        #region IProxy

        /// <summary>
        /// Through IProxy, callers get the raw IStationSetup channel for this session rather than
        /// this object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
    #endregion IProxy

        #region Part
        /// <summary>
        /// Asks SessionManager for the channel by interface name and session on every call. Because
        /// this method keeps no channel of its own, each retry pass asks again.
        /// </summary>
        private IStationSetup GetChannel()
        {
            return SessionManager.GetChannel<IStationSetup>("IStationSetup",SessionInstance);
        }
        #endregion

        #region Server lifecycle

        /// <summary>
        /// Process a ObjectCreate notification.
        /// </summary>
        /// <param name="notificationCreate">The notification containing the new object and its property bag.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {

// The association id in the notification decides which child slot receives the new object.
// Collection associations forward the whole notification to their own handler, while single-object
// slots get or create the proxy directly.
switch((AssociationId)notificationCreate.AID_Int)
{

          case AssociationId.StationSetup_m_spStationLocations:
          {
            // The station locations collection decides for itself how to add the created object.
            _fieldStationLocations.ProcessCreateNotification(notificationCreate);
            break;
      }
          case AssociationId.StationSetup_m_spVisionSystem:
          {
                // A new VisionSystem is attached only when the slot is empty or holds an object
                // whose OID is 0. A slot already holding an object with a real OID keeps it, and
                // the notification has no effect on it.
                if((_fieldVisionSystem == null) || (_fieldVisionSystem.OID == 0))
                {
            _fieldVisionSystem = (VisionSystem)ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<VisionSystem>(SessionInstance, notificationCreate, this);

                } 
            break;
      }
          case AssociationId.StationSetup_m_spPlacingAreas:
          {
            _fieldPlacingAreas.ProcessCreateNotification(notificationCreate);
            break;
      }
          case AssociationId.StationSetup_m_spStationConveyorSystemSetup:
          {
                // The conveyor system setup slot follows the same rule: it is filled only when
                // null or holding OID 0.
                if((_fieldStationConveyorSystemSetup == null) || (_fieldStationConveyorSystemSetup.OID == 0))
                {
            _fieldStationConveyorSystemSetup = (StationConveyorSystemSetup)ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StationConveyorSystemSetup>(SessionInstance, notificationCreate, this);

                } 
            break;
      }
            default:
            {
                // Association ids not listed above go to the custom hook, so extra associations
                // can be handled without changing this switch.
                OnCustomProcessCreateNotification(notificationCreate);
                break;
            }
        }
        } //Proxy class: ProcessCreateNotification


        /// <summary>
        /// Process a DeleteSubObject notification.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid)
        {

// Candidates are tried in a fixed order: station locations, vision system, placing areas, conveyor
// setup. The first match returns true, and later slots are not examined.
if(_fieldStationLocations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
{
    return true;
}
// A single-object slot may be empty, or already cleared by an earlier delete, so it is checked for
// null before its OID is compared.
if (_fieldVisionSystem != null)
{
    if(_fieldVisionSystem.OID == nDeleteSubObjectOid)
    {
        // When a named server parent exists, the child is also removed from that parent's
        // sub-objects before the field is cleared.
        if (ServerParentNamed != null)
        {
            ServerParentNamed.RemoveSubObject(_fieldVisionSystem);
        }
        // With the field set to null, a later create notification for this association fills the
        // slot again, because the create handler accepts a null slot.
        _fieldVisionSystem = null;
        return true;
    }
}
if(_fieldPlacingAreas.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
{
    return true;
}
if (_fieldStationConveyorSystemSetup != null)
{
    if(_fieldStationConveyorSystemSetup.OID == nDeleteSubObjectOid)
    {
        if (ServerParentNamed != null)
        {
            ServerParentNamed.RemoveSubObject(_fieldStationConveyorSystemSetup);
        }
        _fieldStationConveyorSystemSetup = null;
        return true;
    }
}
                // When no built-in slot owns the OID, the custom hook's answer is returned, so
                // false means nothing here recognized the deleted object.
                return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        } //Proxy class: ProcessDeleteSubObjectNotification


        /// <summary>
        /// Process a Object Change notification.
        /// </summary>
        /// <param name="notificationUpdate">A notification contsining Changed properties.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {

// Packets are applied one at a time in their order. One notification can change several
// properties, and a later packet for the same property is applied after an earlier one.
foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
{
    // The packet's version goes with each value into the SetVersionAndUpdate helpers.
    int version = packet.Version;
    // The integer property id picks the field to update.
    switch((PropertyId)packet.PropertyId_Int)
{

        case PropertyId.StationSetup_VisionSystem:
    { 
        // An update replaces the whole object held in _fieldVisionSystem with the cast NewValue.
        // The create path, by contrast, leaves an existing object in place.
        this.SetVersionAndUpdate<VisionSystem>(PropertyId.StationSetup_VisionSystem, version, ref _fieldVisionSystem, (VisionSystem) packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_PCBCameraRef:
    { 
        // References arrive as integer ids. NewValue is unboxed to Int32 and passed to
        // SetVersionAndUpdateReference together with the current _fieldPCBCamera (by ref) and
        // _fieldPCBCameraId (by value), not as a ready CameraType object.
        this.SetVersionAndUpdateReference<CameraType>(PropertyId.StationSetup_PCBCameraRef, version, ref _fieldPCBCamera, _fieldPCBCameraId, (Int32) packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_EndOfCluster:
    {
        // Value-type properties are unboxed straight from NewValue. A null or wrongly typed value
        // throws during the cast, and the exception escapes, because this method has no catch.
        this.SetVersionAndUpdate<bool>(PropertyId.StationSetup_EndOfCluster, version, ref _fieldEndOfCluster, (bool)packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_BarcodeSystem:
    { 
        // The barcode system uses the same id-based reference update as the PCB camera, with its
        // own Scanner field and id.
        this.SetVersionAndUpdateReference<Scanner>(PropertyId.StationSetup_BarcodeSystem, version, ref _fieldBarcodeSystem, _fieldBarcodeSystemId, (Int32) packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_WhisperDownTheMachine:
    {
        this.SetVersionAndUpdate<bool>(PropertyId.StationSetup_WhisperDownTheMachine, version, ref _fieldWhisperDownTheMachine, (bool)packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_SlowConveyorMode:
    {
        this.SetVersionAndUpdate<bool>(PropertyId.StationSetup_SlowConveyorMode, version, ref _fieldSlowConveyorMode, (bool)packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_StationConveyorSystemSetup:
    { 
        // As with the vision system, an update packet overwrites the conveyor system setup object
        // outright.
        this.SetVersionAndUpdate<StationConveyorSystemSetup>(PropertyId.StationSetup_StationConveyorSystemSetup, version, ref _fieldStationConveyorSystemSetup, (StationConveyorSystemSetup) packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_OmitStation:
    {
        this.SetVersionAndUpdate<bool>(PropertyId.StationSetup_OmitStation, version, ref _fieldOmitStation, (bool)packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_HeavyBoardConveyorMode:
    {
        this.SetVersionAndUpdate<bool>(PropertyId.StationSetup_HeavyBoardConveyorMode, version, ref _fieldHeavyBoardConveyorMode, (bool)packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_SoftwareVersion:
    {
        // The string cast accepts a null NewValue, which is passed on to the helper as null.
        this.SetVersionAndUpdate<string>(PropertyId.StationSetup_SoftwareVersion, version, ref _fieldSoftwareVersion, (string)packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_ArbitrarySetupMode:
    {
        // Enum-typed properties are cast from NewValue to their enum type before the update.
        this.SetVersionAndUpdate<ArbitrarySetupMode>(PropertyId.StationSetup_ArbitrarySetupMode, version, ref _fieldArbitrarySetupMode, (ArbitrarySetupMode)packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_IsSupportPinModuleActive:
    {
        this.SetVersionAndUpdate<bool>(PropertyId.StationSetup_IsSupportPinModuleActive, version, ref _fieldIsSupportPinModuleActive, (bool)packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_PlacementDistributionMode:
    {
        this.SetVersionAndUpdate<ComponentPlacementDistributionMode>(PropertyId.StationSetup_PlacementDistributionMode, version, ref _fieldPlacementDistributionMode, (ComponentPlacementDistributionMode)packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_PrePickMode:
    {
        this.SetVersionAndUpdate<StationPrePickMode>(PropertyId.StationSetup_PrePickMode, version, ref _fieldPrePickMode, (StationPrePickMode)packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement:
    {
        this.SetVersionAndUpdate<bool>(PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement, version, ref _fieldActivatePeriodicFiducialMeasurement, (bool)packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_StationTopologyConfiguration:
    {
        this.SetVersionAndUpdate<StationTopologyConfiguration>(PropertyId.StationSetup_StationTopologyConfiguration, version, ref _fieldStationTopologyConfiguration, (StationTopologyConfiguration)packet.NewValue);
        break;
    }
        case PropertyId.StationSetup_WhisperDownTheLineModeBarcode:
    {
        this.SetVersionAndUpdate<WhisperDownTheLineModeBarcodes>(PropertyId.StationSetup_WhisperDownTheLineModeBarcode, version, ref _fieldWhisperDownTheLineModeBarcode, (WhisperDownTheLineModeBarcodes)packet.NewValue);
        break;
    }
        default:
        {
            // The hook is called once per unknown packet, so each custom property in a batch
            // reaches it separately.
            OnCustomProcessUpdateNotification(packet); //Added because we need to process "custom" properties (fields that are in code but not in model)
            break;
        }
    }
}
        } //Proxy class: ProcessUpdateNotification


        #endregion

        #region Find support

        /// <summary>
        /// Wraps InternalFindObject with logging; its result passes through unchanged, and null
        /// means no match.
        /// </summary>
        public override IObject FindObject(Int32 nOid)
        {
#pragma warning disable 612, 618
            IObject response = null;
        

                if (Logger.IsDebugEnabled)
                {
                    // In the format string, {0} is the requested OID and {1} is this object's OID.
                    Logger.DoLog("Starting StationSetup[{1}]:FindObject({0})", nOid, OID);
                }
                try
                {

                    response = InternalFindObject(nOid);

                }
                catch (Exception exc)
                {
                    Logger.DoLog("StationSetup.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
                    
                    // The lookup failure is logged at error level and rethrown to the caller.
                    throw ;
                }
                finally
                {
                    // The finally block logs the outcome on every path. If the lookup threw,
                    // response is still null, so the did-not-find message is written before the
                    // exception propagates.
                    if (response != null)
                    {
                        // Unlike the start message, these outcome messages are written without
                        // checking IsDebugEnabled.
                        Logger.DoLog("StationSetup[{2}].FindObject({0}) found object type: {1}", nOid, response.GetType().Name, OID);
                    }
                    else
                    {
                        Logger.DoLog("StationSetup[{1}].FindObject({0}) did not find Object", nOid, OID);

                    }
                }
                return response;
            
#pragma warning restore 612, 618
        }




        /// <summary>
        /// Same logging wrapper as FindObject, placed around InternalFindObjectDeep instead.
        /// </summary>
        public override IObject FindObjectDeep(Int32 nOid)
        {
#pragma warning disable 612, 618
            IObject response = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting StationSetup[{1}]:FindObjectDeep({0})", nOid, OID);
                }
                try
                {

                    response = InternalFindObjectDeep(nOid);

                }
                catch (Exception exc)
                {
                    Logger.DoLog("StationSetup.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
                    
                    throw ;
                }
                finally
                {
                    // As in FindObject, this finally logs even when the lookup threw, reporting a
                    // miss in that case.
                    if (response != null)
                    {
                        Logger.DoLog("StationSetup[{2}].FindObjectDeep({0}) found object type: {1}", nOid, response.GetType().Name, OID);
                    }
                    else
                    {
                        Logger.DoLog("StationSetup[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);

                    }
                }
            
            
            return response;
#pragma warning restore 612, 618
        }

        #endregion Find support

    #region Methods



                /// <param name="nTargetPlacingArea">Placing area</param>
                /// <param name="nStopperPositionIndex">Stopper position</param>
                /// <param name="conveyorLaneType">Conveyor lane</param>
				public bool IsPCBAtReverseStopper(int nTargetPlacingArea, int nStopperPositionIndex, ConveyorLaneType conveyorLaneType)
        {
#pragma warning disable 612, 618
            try
            {
              
                             // Arguments are copied into locals, and the lane enum becomes its int
                             // value, because the channel method takes plain integers.
                             int paramIn_nTargetPlacingArea = nTargetPlacingArea;
                        int paramIn_nStopperPositionIndex = nStopperPositionIndex;
                        int paramIn_conveyorLaneType = (int)conveyorLaneType;
                        bool response = false;

                            // The raw server answer starts as false. If the loop ends with no
                            // successful call and no exception from the helpers, false is what
                            // flows on into the business rule check.
                            bool response_ReifiedType = false;



// All retries share one TransactionScope for this session. Commit is reached only if nothing
// throws inside the block; an exception skips Commit and goes straight to the scope's disposal.
using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
{
							
						// This is the same retry loop as in OnUpdatedAssociation: the counter
						// moves only through the helpers' ref parameter.
						int retryCount = 0;
						while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the service is dead and not initializing, the liveness
								// check runs in place of the call.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								
								}
								else
								{
                                    // The server object is addressed by this.OID, ParentId and
                                    // ServerObjectId, followed by the copied arguments.
                                    response_ReifiedType = GetChannel().IsPCBAtReverseStopper_Int(this.OID, ParentId, ServerObjectId, paramIn_nTargetPlacingArea, paramIn_nStopperPositionIndex, paramIn_conveyorLaneType);

												SessionInstance.IsServiceAlive = true;
										break;
								}
							}														
							catch(System.ServiceModel.CommunicationException commException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
							}
							catch(System.Net.Sockets.SocketException SocketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
							}
						}

response = response_ReifiedType;




  
      // Commit is reached only after the loop has finished and the result has been copied.
      transactionScope.Commit();
} //Commit the transaction




                            // After the transaction commits, the server answer goes through
                            // OnIsPCBAtReverseStopper_IntBusinessRuleCheck with the original
                            // arguments. The caller receives the hook's return value, not the
                            // server's raw answer.
                            response = OnIsPCBAtReverseStopper_IntBusinessRuleCheck(response,  nTargetPlacingArea,  nStopperPositionIndex,  conveyorLaneType);



              return response;
            }
            catch (Exception exc)
            {
                
                // The logged name carries the _Int suffix of the channel method, not the public
                // method name.
                Logger.DoLog("StationSetup.IsPCBAtReverseStopper_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
                                
                throw ;
            }
#pragma warning restore 612, 618
        }// StationSetup.IsPCBAtReverseStopper


                /// <param name="nbPa">Placing area number</param>
                /// <param name="dMin">Hard stop</param>
                /// <param name="dMax">Soft stop</param>
				public void GetNonLBOStopperRange(int nbPa, out double dMin, out double dMax)
        {
#pragma warning disable 612, 618
            try
            {
              
                             int paramIn_nbPa = nbPa;
                        // Both out locals start at 0.0, the default for double, and dMin and dMax
                        // receive these values if no call succeeds.
                        double paramOut_dMin = default(double);
                        double paramOut_dMax = default(double);


using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
{
							
						int retryCount = 0;
						while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								
								}
								else
								{
                                    // This channel method fills both out values directly and
                                    // returns nothing.
                                    GetChannel().GetNonLBOStopperRange(this.OID, ParentId, ServerObjectId, paramIn_nbPa, out paramOut_dMin, out paramOut_dMax);

												SessionInstance.IsServiceAlive = true;
										break;
								}
							}														
							catch(System.ServiceModel.CommunicationException commException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
							}
							catch(System.Net.Sockets.SocketException SocketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
							}
						}

// dMin and dMax must be assigned before the method returns normally, so they are set from the
// locals after the loop, whether or not a call succeeded.
dMin = paramOut_dMin;
dMax = paramOut_dMax;




  
      transactionScope.Commit();
} //Commit the transaction




                            // The hook receives dMin and dMax by ref, so after the server values
                            // have been written it can still change the range the caller gets
                            // back.
                            OnGetNonLBOStopperRangeBusinessRuleCheck( nbPa, ref dMin,  ref dMax);



              return;
            }
            catch (Exception exc)
            {
                
                Logger.DoLog("StationSetup.GetNonLBOStopperRange(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
                                
                throw ;
            }
#pragma warning restore 612, 618
        }// StationSetup.GetNonLBOStopperRange


                /// <param name="nLaneId">Conveyor lane Id.</param>
				public double GetMaxBoardWidth(ConveyorLaneType nLaneId)
        {
#pragma warning disable 612, 618
            try
            {
              
                             // The lane enum is sent to the channel as its int value.
                             int paramIn_nLaneId = (int)nLaneId;
                        double response = default(double);

                            // If no call succeeds, the returned width stays at 0.0.
                            double response_ReifiedType = default(double);



using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
{
							
						int retryCount = 0;
						while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								
								}
								else
								{
                                    response_ReifiedType = GetChannel().GetMaxBoardWidth_Int(this.OID, ParentId, ServerObjectId, paramIn_nLaneId);

												SessionInstance.IsServiceAlive = true;
										break;
								}
							}														
							catch(System.ServiceModel.CommunicationException commException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
							}
							catch(System.Net.Sockets.SocketException SocketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
							}
						}

response = response_ReifiedType;




  
      transactionScope.Commit();
} //Commit the transaction




              // No business rule hook runs here; the server value is returned exactly as received.
              return response;
            }
            catch (Exception exc)
            {
                
                Logger.DoLog("StationSetup.GetMaxBoardWidth_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
                                
                throw ;
            }
#pragma warning restore 612, 618
        }// StationSetup.GetMaxBoardWidth


        /// <summary>
        /// Gets the station dependent stop edge of the PCB.
        /// </summary>
        /// <param name="lPlacingAreaId">The PlacingArea ID</param>
        /// <param name="nLaneId">Conveyor lane Id.</param>
        /// <returns>The point of the PCB station stop.</returns>
        public Point3d GetPCBStopEdge(int lPlacingAreaId, ConveyorLaneType nLaneId)
        {
#pragma warning disable 612, 618
            try
            {
              
                             int paramIn_lPlacingAreaId = lPlacingAreaId;
                        int paramIn_nLaneId = (int)nLaneId;
                        Point3d response = null;

                            // The channel returns the contract Point3d from the Contracts
                            // namespace. The unqualified Point3d returned to the caller resolves
                            // to the proxy type in this namespace.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d response_ReifiedType = null;



using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
{
							
						int retryCount = 0;
						while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								
								}
								else
								{
                                    response_ReifiedType = GetChannel().GetPCBStopEdge_Int(this.OID, ParentId, ServerObjectId, paramIn_lPlacingAreaId, paramIn_nLaneId);

												SessionInstance.IsServiceAlive = true;
										break;
								}
							}														
							catch(System.ServiceModel.CommunicationException commException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
							}
							catch(System.Net.Sockets.SocketException SocketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
							}
						}


							// A null answer from the server stays null. Any other answer is turned
							// into a proxy Point3d by ObjectInstanceHelper, with this as the
							// owning object and true as the final flag.
							if(response_ReifiedType != null)
							{
								response = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, response_ReifiedType, this, true);
							}
  
      // The conversion to a proxy happens inside the scope, before Commit.
      transactionScope.Commit();
}  //Commit the transaction


              // The result is null when the server returned null or no call succeeded.
              return response;
            }
            catch (Exception exc)
            {
                
                Logger.DoLog("StationSetup.GetPCBStopEdge_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
                                
                throw ;
            }
#pragma warning restore 612, 618
        }// StationSetup.GetPCBStopEdge


        /// <summary>
        /// Gets the station dependent stop edge at the specified stopper index if the PCB.
        /// </summary>
        /// <param name="lPlacingAreaId">The PlacingArea ID</param>
        /// <param name="nStopperIndex">stopper index (see also: HardwareDefinition.StationCapabilities.lStops)</param>
        /// <param name="nLaneId">Conveyor lane Id.</param>
        /// <returns>The point of the PCB station stop.</returns>
        public Point3d GetPCBStopEdge(int lPlacingAreaId, int nStopperIndex, ConveyorLaneType nLaneId)
        {
#pragma warning disable 612, 618
            try
            {
              
                             int paramIn_lPlacingAreaId = lPlacingAreaId;
                        int paramIn_nStopperIndex = nStopperIndex;
                        int paramIn_nLaneId = (int)nLaneId;
                        Point3d response = null;

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d response_ReifiedType = null;



using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
{
							
						int retryCount = 0;
						while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								
								}
								else
								{
                                    // This overload calls GetPCBStopEdge2_Int and adds the stopper
                                    // index between the placing area and the lane.
                                    response_ReifiedType = GetChannel().GetPCBStopEdge2_Int(this.OID, ParentId, ServerObjectId, paramIn_lPlacingAreaId, paramIn_nStopperIndex, paramIn_nLaneId);

												SessionInstance.IsServiceAlive = true;
										break;
								}
							}														
							catch(System.ServiceModel.CommunicationException commException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
							}
							catch(System.Net.Sockets.SocketException SocketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
							}
						}


							// A null answer is handled as in the first overload: it stays null;
							// otherwise it is converted to a proxy Point3d.
							if(response_ReifiedType != null)
							{
								response = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, response_ReifiedType, this, true);
							}
  
      transactionScope.Commit();
}  //Commit the transaction


              return response;
            }
            catch (Exception exc)
            {
                
                Logger.DoLog("StationSetup.GetPCBStopEdge2_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
                                
                throw ;
            }
#pragma warning restore 612, 618
        }// StationSetup.GetPCBStopEdge2


                /// <param name="lLaneId">Conveyor lane Id.</param>
				public bool IsConveyorLaneSettingValid(int lLaneId)
        {
#pragma warning disable 612, 618
            try
            {
              
                             // Here the lane id is already a plain int, so it is passed on without
                             // a cast.
                             int paramIn_lLaneId = lLaneId;
                        bool response = false;

                            bool response_ReifiedType = false;



using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
{
							
						int retryCount = 0;
						while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								
								}
								else
								{
                                    // The server's bool is taken as it is; this method has no
                                    // business rule hook.
                                    response_ReifiedType = GetChannel().IsConveyorLaneSettingValid(this.OID, ParentId, ServerObjectId, paramIn_lLaneId);

												SessionInstance.IsServiceAlive = true;
										break;
								}
							}														
							catch(System.ServiceModel.CommunicationException commException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
							}
							catch(System.Net.Sockets.SocketException SocketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
							}
						}

response = response_ReifiedType;




  
      transactionScope.Commit();
} //Commit the transaction


              return response;
            }
            catch (Exception exc)
            {
                
                Logger.DoLog("StationSetup.IsConveyorLaneSettingValid(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
                                
                throw ;
            }
#pragma warning restore 612, 618
        }// StationSetup.IsConveyorLaneSettingValid


                /// <param name="lLaneId">Conveyor lane Id.</param>
                /// <param name="pdFixedRailPosition">the returned Rail position</param>
				public bool GetFixedConveyorRailPosition(int lLaneId, out double pdFixedRailPosition)
        {
#pragma warning disable 612, 618
            try
            {
              
                             int paramIn_lLaneId = lLaneId;
                        // The rail position starts at 0.0 and keeps that value if no call
                        // succeeds.
                        double paramOut_pdFixedRailPosition = default(double);
                        bool response = false;

                            bool response_ReifiedType = false;



using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
{
							
						int retryCount = 0;
						while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								
								}
								else
								{
                                    // The channel returns a bool and also fills the rail position
                                    // through its out parameter.
                                    response_ReifiedType = GetChannel().GetFixedConveyorRailPosition(this.OID, ParentId, ServerObjectId, paramIn_lLaneId, out paramOut_pdFixedRailPosition);

												SessionInstance.IsServiceAlive = true;
										break;
								}
							}														
							catch(System.ServiceModel.CommunicationException commException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
							}
							catch(System.Net.Sockets.SocketException SocketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
							}
						}

// The out parameter is assigned after the loop on every normal path. When no call succeeded, the
// caller gets 0.0 together with a false result.
pdFixedRailPosition = paramOut_pdFixedRailPosition;
response = response_ReifiedType;




  
      transactionScope.Commit();
} //Commit the transaction


              return response;
            }
            catch (Exception exc)
            {
                
                Logger.DoLog("StationSetup.GetFixedConveyorRailPosition(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
                                
                throw ;
            }
#pragma warning restore 612, 618
        }// StationSetup.GetFixedConveyorRailPosition
#endregion Methods
    }
}
