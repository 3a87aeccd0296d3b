using System;
using System.ServiceModel;
using System.Runtime.Serialization;

using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

using Proxy = Cyretix.As.Oib.SiplacePro.Proxy;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyBizObj = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    public sealed partial class StationSetup : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
    #region declare and initialize nonpublic fields
        /// <summary>
        /// holds a unique object identifier for associated camera
        /// </summary>
		private readonly Architecture.Objects.Coupler _fieldPCBCameraId = new ProxyArch.Objects.Coupler() ;
        /// <summary>
        /// holds a unique object identifier for associated barcode system
        /// </summary>
		private readonly Architecture.Objects.Coupler _fieldBarcodeSystemId = new ProxyArch.Objects.Coupler() ;
        /// <summary>
        /// holds a dictionary of StationLocation objects
        /// </summary>
		private Architecture.Collections.DictionaryProxy<Location, StationLocation> _fieldStationLocations = null;
        /// <summary>
        /// holds a 3D vision system connected to the station
        /// </summary>
		private VisionSystem _fieldVisionSystem = null;
        /// <summary>
        /// holds the PCB camera type
        /// </summary>
		private CameraType _fieldPCBCamera = null;
        /// <summary>
        /// holds a flag indicating that station is the last in the cluster
        /// </summary>
		private bool _fieldEndOfCluster = true;
        /// <summary>
        /// holds a barcode reader connected to the station
        /// </summary>
		private Scanner _fieldBarcodeSystem = null;
        /// <summary>
        /// holds a flag indicating that the station should pass the data along rather than copy it
        /// </summary>
		private bool _fieldWhisperDownTheMachine = false;
        /// <summary>
        /// holds a flag indicating that boards should pass through the station at the slower of the width and length conveyor speeds
        /// </summary>
		private bool _fieldSlowConveyorMode = false;
        /// <summary>
        /// holds a flag indicating whether or not the station machine is being used
        /// </summary>
		private bool _fieldOmitStation = false;
        /// <summary>
        /// holds a flag indicating that heavy boards are processed by the station
        /// </summary>
		private bool _fieldHeavyBoardConveyorMode = false;
        /// <summary>
        /// holds a collection of SPIPlacingAreas associated with the StationSetup
        /// </summary>
		private Architecture.Collections.DictionaryProxy<PlacingArea, SPIPlacingArea> _fieldPlacingAreas = null;
        /// <summary>
        /// holds the remote station software version field
        /// </summary>
		private string _fieldSoftwareVersion = "";
        /// <summary>
        /// holds the type of component placement distribution defined for the station
        /// </summary>
		private ProxyBizTypes.ArbitrarySetupMode _fieldArbitrarySetupMode = ProxyBizTypes.ArbitrarySetupMode.ExactPosition;
        /// <summary>
        /// holds the component placement distribution mode
        /// </summary>
		private ProxyBizTypes.ComponentPlacementDistributionMode _fieldPlacementDistributionMode = ProxyBizTypes.ComponentPlacementDistributionMode.Undefined;
        /// <summary>
        /// holds the station pre-pick mode
        /// </summary>
		private ProxyBizTypes.StationPrePickMode _fieldPrePickMode = ProxyBizTypes.StationPrePickMode.Default;
        /// <summary>
        /// holds the flag indicating that station has a support pin module
        /// </summary>
		private bool _fieldIsSupportPinModuleActive = false;
        /// <summary>
        /// holds the StationConveyorSystemSetup associated with the StationSetup
        /// </summary>
		private StationConveyorSystemSetup _fieldStationConveyorSystemSetup = null;
        /// <summary>
        /// holds the flag indicating whether periodic fiducial measurements should be performed
        /// </summary>
		private bool _fieldActivatePeriodicFiducialMeasurement = false;
        /// <summary>
        /// holds the station topology cofiguration information
        /// </summary>
		private ProxyBizTypes.StationTopologyConfiguration _fieldStationTopologyConfiguration = ProxyBizTypes.StationTopologyConfiguration.Standard;
        /// <summary>
        /// holds the whisper-down-the-line barcode mode
        /// </summary>
		private ProxyBizTypes.WhisperDownTheLineModeBarcodes _fieldWhisperDownTheLineModeBarcode = ProxyBizTypes.WhisperDownTheLineModeBarcodes.Disabled;
    #endregion 

    #region Public constructor - manage instantiation, enforce dependencies
        /// <summary>
        /// constructor for creating a StationSetup instance.
        /// </summary>
        /// <param name="objVisionSystem">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objPCBCamera">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bEndOfCluster">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objBarcodeSystem">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bWhisperDownTheMachine">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bSlowConveyorMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bOmitStation">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bHeavyBoardConveyorMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="strSoftwareVersion">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objArbitrarySetupMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bIsSupportPinModuleActive">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objPlacementDistributionMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objStationTopologyConfiguration">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bActivatePeriodicFiducialMeasurement">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objPrePickMode">Housekeeping data passed to underlying StationSetup constructor</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationSetup
                (
		    ProxyBizObj.VisionSystem objVisionSystem,
		    ProxyBizObj.CameraType objPCBCamera,
            bool? bEndOfCluster,
		    ProxyBizObj.Scanner objBarcodeSystem,
            bool? bWhisperDownTheMachine
            , bool? bSlowConveyorMode
            , bool? bOmitStation
            , bool? bHeavyBoardConveyorMode
            , string strSoftwareVersion
            , ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode
            , bool? bIsSupportPinModuleActive
            , ProxyBizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode
            ,ProxyBizTypes.StationPrePickMode? objPrePickMode
            ,bool? bActivatePeriodicFiducialMeasurement
            ,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration 
            )
        {
			// This overload runs the base parameterless constructor. SessionInstance is therefore
			// whatever the base class supplies rather than a session chosen by the caller.
			if(Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				// Guarded so the message is handed to the logger only when debug logging is on.
				Common.Proxy.Logging.Logger.DoLog("Starting StationSetup(objVisionSystem==null?0:objVisionSystem.OID,objPCBCamera==null?0:objPCBCamera.OID,bEndOfCluster,objBarcodeSystem==null?0:objBarcodeSystem.OID,bWhisperDownTheMachine,bSlowConveyorMode,bOmitStation,bHeavyBoardConveyorMode,strSoftwareVersion,(DataContractBizTypes.ArbitrarySetupMode)(int)objArbitrarySetupMode,bIsSupportPinModuleActive,(DataContractBizTypes.ComponentPlacementDistributionMode)(int)objPlacementDistributionMode,(DataContractBizTypes.StationPrePickMode)(int)objPrePickMode,bActivatePeriodicFiducialMeasurement,(DataContractBizTypes.StationTopologyConfiguration)(int)objStationTopologyConfiguration)");
			}
            // One transaction scope spans every attempt, so a request repeated after a
            // communication error is sent inside the same scope as the failed one.
            using (ProxyArch.Objects.TransactionScope oObjTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int iAttemptsCounter = 0;
	            // The counter is never advanced in this method; it changes only inside the
	            // ReliableChannelHelper calls that receive it by reference. The loop ends on the
	            // break after a successful create, on a rethrown exception, or when those helpers
	            // bring the counter up to MaxNumberOfRetryAttempts. With a maximum of zero or
	            // less, no request is sent at all and the scope is still committed.
	            while (iAttemptsCounter < SessionInstance.MaxNumberOfRetryAttempts)
	            {
		            try
		            {
			            // Sending is also allowed while the session is still initializing, so a
			            // create issued during start-up does not have to wait for the liveness
			            // flag to be set.
			            if ( ( true==SessionInstance.IsServiceAlive ) || ( true==SessionInstance.IsInitializing ) )
			            {
				            // create the BO data structure from its elements - Note that an implicit transactionId is sent to the server
				            DataContractBiz.StationSetup objNewServerBusinessObjectModelInstance = new DataContractBiz.StationSetup();
				            // Each option is copied only when the caller supplied it. An omitted
				            // one keeps whatever default the data contract object was constructed
				            // with, so null means "not specified" rather than false or none.
				            if ( objVisionSystem != null )
				            {
					            // Only the OID is filled into a fresh contract object; none of the
					            // proxy's other vision-system data is sent.
					            objNewServerBusinessObjectModelInstance.VisionSystem =  new DataContractBiz.VisionSystem(){OID = objVisionSystem.OID} ;
				            }
				            if ( objPCBCamera != null )
				            {
					            // The camera and barcode system go over as bare OIDs, unlike the
					            // vision system, which is wrapped in a contract object.
					            objNewServerBusinessObjectModelInstance.PCBCamera =  objPCBCamera.OID;
				            }
				            if ( bEndOfCluster != null )
				            {
					            // The explicit cast throws InvalidOperationException on a null
					            // bool?, so it must stay inside the null test.
					            objNewServerBusinessObjectModelInstance.EndOfCluster =  (bool)bEndOfCluster;
				            }
				            if ( objBarcodeSystem != null )
				            {
					            objNewServerBusinessObjectModelInstance.BarcodeSystem =  objBarcodeSystem.OID;
				            }
				            if ( bWhisperDownTheMachine != null )
				            {
					            objNewServerBusinessObjectModelInstance.WhisperDownTheMachine =  (bool)bWhisperDownTheMachine;
				            }
				            if ( bSlowConveyorMode != null )
				            {
					            objNewServerBusinessObjectModelInstance.SlowConveyorMode =  (bool)bSlowConveyorMode;
				            }
				            if ( bOmitStation != null )
				            {
					            objNewServerBusinessObjectModelInstance.OmitStation =  (bool)bOmitStation;
				            }
				            if ( bHeavyBoardConveyorMode != null )
				            {
					            objNewServerBusinessObjectModelInstance.HeavyBoardConveyorMode =  (bool)bHeavyBoardConveyorMode;
				            }
				            if ( strSoftwareVersion != null )
				            {
					            // Only null counts as omitted. An empty string is sent as given.
					            objNewServerBusinessObjectModelInstance.SoftwareVersion =  strSoftwareVersion;
				            }
				            if ( objArbitrarySetupMode != null )
				            {
					            // The proxy enumeration travels as its integer value. Each member
					            // must therefore keep the same number in the proxy and the data
					            // contract enumerations.
					            objNewServerBusinessObjectModelInstance.ArbitrarySetupMode_Int =  (int)(ProxyBizTypes.ArbitrarySetupMode)objArbitrarySetupMode;
				            }
				            if ( bIsSupportPinModuleActive != null )
				            {
					            objNewServerBusinessObjectModelInstance.IsSupportPinModuleActive =  (bool)bIsSupportPinModuleActive;
				            }
				            if ( objPlacementDistributionMode != null )
				            {
					            objNewServerBusinessObjectModelInstance.PlacementDistributionMode_Int =  (int)(ProxyBizTypes.ComponentPlacementDistributionMode)objPlacementDistributionMode;
				            }
				            if ( objPrePickMode != null )
				            {
					            objNewServerBusinessObjectModelInstance.PrePickMode_Int =  (int)(ProxyBizTypes.StationPrePickMode)objPrePickMode;
				            }
				            if ( bActivatePeriodicFiducialMeasurement != null )
				            {
					            objNewServerBusinessObjectModelInstance.ActivatePeriodicFiducialMeasurement =  (bool)bActivatePeriodicFiducialMeasurement;
				            }
				            if ( objStationTopologyConfiguration != null )
				            {
					            objNewServerBusinessObjectModelInstance.StationTopologyConfiguration_Int =  (int)(ProxyBizTypes.StationTopologyConfiguration)objStationTopologyConfiguration;
				            }
				            // Get BO data structure back from CreateWithInitialData() and load it into this proxy - Note that ambient transaction information will
				            // be propagated from client to server as shown in the ServiceReference app.config file
				            LoadData(GetChannel().CreateWithInitialData(objNewServerBusinessObjectModelInstance));
				            // we reached this point without exception, so reset this to inform others who might be checking
				            SessionInstance.IsServiceAlive = true;
				            // Leaves the retry loop so that one successful create is followed
				            // directly by the commit.
				            break;
			            }
			            else
			            {
				            // Reached when the service is not known to be alive. The helper gets
				            // the counter by reference, and the next pass tests the flags again.
				            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttemptsCounter );
			            }
		            }
		            catch(CommunicationException exCommunicationException)
		            {
			            // Connection-level failures are handed to the helper together with the
			            // counter and the session instead of ending the constructor. Control then
			            // returns to the loop test for another pass.
			            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttemptsCounter, exCommunicationException, SessionInstance);
		            }
		            catch(System.Net.Sockets.SocketException exSocketException)
		            {
			            // Both specific catches must stay ahead of the general Exception catch,
			            // because C# rejects a catch clause that follows one for a base type.
			            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttemptsCounter, exSocketException, SessionInstance);
		            }
		            catch(Exception exception)
		            {
			            // Any other failure ends construction at once. It is logged at error level
			            // and rethrown without another attempt.
			            Common.Proxy.Logging.Logger.DoLog("StationSetup(ProxyBiz.VisionSystem objVisionSystem,ProxyBiz.CameraType objPCBCamera,bool? bEndOfCluster,ProxyBiz.Scanner objBarcodeSystem,bool? bWhisperDownTheMachine,bool? bSlowConveyorMode,bool? bOmitStation,bool? bHeavyBoardConveyorMode,string strSoftwareVersion,ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode,bool? bIsSupportPinModuleActive,ProxyBizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode,ProxyBizTypes.StationPrePickMode? objPrePickMode,bool? bActivatePeriodicFiducialMeasurement,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
			            // The bare throw keeps the original stack trace for the caller.
			            throw;		// and pass the exception info upstream
		            }
	            }
				// Commit is reached after a successful create, and also when the attempts run out
				// without one, because the loop then simply ends. Only the rethrow from the
				// general catch leaves the scope uncommitted, and the using block disposes it on
				// the way out.
				oObjTransactionScope.Commit();
            }
		}

		/// <summary>
		/// constructor for creating a StationSetup instance.
		/// </summary>
		/// <param name="objVisionSystem">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objPCBCamera">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bEndOfCluster">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objBarcodeSystem">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bWhisperDownTheMachine">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bSlowConveyorMode">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bOmitStation">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bHeavyBoardConveyorMode">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="strSoftwareVersion">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objArbitrarySetupMode">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bIsSupportPinModuleActive">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objPlacementDistributionMode">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objStationTopologyConfiguration">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bActivatePeriodicFiducialMeasurement">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objPrePickMode">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="session">Proxy framework context for this proxy</param>
		public StationSetup
                (
		    ProxyBizObj.VisionSystem objVisionSystem,
		    ProxyBizObj.CameraType objPCBCamera,
            bool? bEndOfCluster,
		    ProxyBizObj.Scanner objBarcodeSystem,
            bool? bWhisperDownTheMachine
            , bool? bSlowConveyorMode
            , bool? bOmitStation
            , bool? bHeavyBoardConveyorMode
            , string strSoftwareVersion
            , ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode
            , bool? bIsSupportPinModuleActive
            , ProxyBizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode
            ,ProxyBizTypes.StationPrePickMode? objPrePickMode
            ,bool? bActivatePeriodicFiducialMeasurement
            ,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration 
            , ProxyArch.Objects.Session session
            ) : base(session)
        {
			// base(session) runs before this body, so SessionInstance already refers to the
			// caller's session when the logging check and the transaction scope use it.
			if(Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				// Logged only at debug level; the message text is the same as in the session-less
				// overload.
				Common.Proxy.Logging.Logger.DoLog("Starting StationSetup(objVisionSystem==null?0:objVisionSystem.OID,objPCBCamera==null?0:objPCBCamera.OID,bEndOfCluster,objBarcodeSystem==null?0:objBarcodeSystem.OID,bWhisperDownTheMachine,bSlowConveyorMode,bOmitStation,bHeavyBoardConveyorMode,strSoftwareVersion,(DataContractBizTypes.ArbitrarySetupMode)(int)objArbitrarySetupMode,bIsSupportPinModuleActive,(DataContractBizTypes.ComponentPlacementDistributionMode)(int)objPlacementDistributionMode,(DataContractBizTypes.StationPrePickMode)(int)objPrePickMode,bActivatePeriodicFiducialMeasurement,(DataContractBizTypes.StationTopologyConfiguration)(int)objStationTopologyConfiguration)");
			}
            // The scope is opened after base(session) has run, so it is tied to the caller's
            // session.
            using (ProxyArch.Objects.TransactionScope oObjTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int iAttemptsCounter = 0;
	            // The loop ends only through the break, a rethrow, or the helpers advancing the
	            // counter by reference up to MaxNumberOfRetryAttempts.
	            while (iAttemptsCounter < SessionInstance.MaxNumberOfRetryAttempts)
	            {
		            try
		            {
			            if ( ( true==SessionInstance.IsServiceAlive ) || ( true==SessionInstance.IsInitializing ) )
			            {
				            // create the BO data structure from its elements - Note that an implicit transactionId is sent to the server
				            DataContractBiz.StationSetup objNewServerBusinessObjectModelInstance = new DataContractBiz.StationSetup();
				            if ( objVisionSystem != null )
				            {
					            objNewServerBusinessObjectModelInstance.VisionSystem =  new DataContractBiz.VisionSystem(){OID = objVisionSystem.OID} ;
				            }
				            if ( objPCBCamera != null )
				            {
					            objNewServerBusinessObjectModelInstance.PCBCamera =  objPCBCamera.OID;
				            }
				            if ( bEndOfCluster != null )
				            {
					            objNewServerBusinessObjectModelInstance.EndOfCluster =  (bool)bEndOfCluster;
				            }
				            if ( objBarcodeSystem != null )
				            {
					            objNewServerBusinessObjectModelInstance.BarcodeSystem =  objBarcodeSystem.OID;
				            }
				            if ( bWhisperDownTheMachine != null )
				            {
					            objNewServerBusinessObjectModelInstance.WhisperDownTheMachine =  (bool)bWhisperDownTheMachine;
				            }
				            if ( bSlowConveyorMode != null )
				            {
					            objNewServerBusinessObjectModelInstance.SlowConveyorMode =  (bool)bSlowConveyorMode;
				            }
				            if ( bOmitStation != null )
				            {
					            objNewServerBusinessObjectModelInstance.OmitStation =  (bool)bOmitStation;
				            }
				            if ( bHeavyBoardConveyorMode != null )
				            {
					            objNewServerBusinessObjectModelInstance.HeavyBoardConveyorMode =  (bool)bHeavyBoardConveyorMode;
				            }
				            if ( strSoftwareVersion != null )
				            {
					            // An empty string is sent as given; only null leaves the contract
					            // value unchanged.
					            objNewServerBusinessObjectModelInstance.SoftwareVersion =  strSoftwareVersion;
				            }
				            if ( objArbitrarySetupMode != null )
				            {
					            // Sent as an integer through the _Int property, so proxy and
					            // contract enumerations must agree member by member.
					            objNewServerBusinessObjectModelInstance.ArbitrarySetupMode_Int =  (int)(ProxyBizTypes.ArbitrarySetupMode)objArbitrarySetupMode;
				            }
				            if ( bIsSupportPinModuleActive != null )
				            {
					            objNewServerBusinessObjectModelInstance.IsSupportPinModuleActive =  (bool)bIsSupportPinModuleActive;
				            }
				            if ( objPlacementDistributionMode != null )
				            {
					            objNewServerBusinessObjectModelInstance.PlacementDistributionMode_Int =  (int)(ProxyBizTypes.ComponentPlacementDistributionMode)objPlacementDistributionMode;
				            }
				            if ( objPrePickMode != null )
				            {
					            objNewServerBusinessObjectModelInstance.PrePickMode_Int =  (int)(ProxyBizTypes.StationPrePickMode)objPrePickMode;
				            }
				            if ( bActivatePeriodicFiducialMeasurement != null )
				            {
					            objNewServerBusinessObjectModelInstance.ActivatePeriodicFiducialMeasurement =  (bool)bActivatePeriodicFiducialMeasurement;
				            }
				            if ( objStationTopologyConfiguration != null )
				            {
					            objNewServerBusinessObjectModelInstance.StationTopologyConfiguration_Int =  (int)(ProxyBizTypes.StationTopologyConfiguration)objStationTopologyConfiguration;
				            }
				            // Get BO data structure back from CreateWithInitialData() and load it into this proxy - Note that ambient transaction information will
				            // be propagated from client to server as shown in the ServiceReference app.config file
				            LoadData(GetChannel().CreateWithInitialData(objNewServerBusinessObjectModelInstance));
				            // we reached this point without exception, so reset this to inform others who might be checking
				            SessionInstance.IsServiceAlive = true;
				            break;
			            }
			            else
			            {
				            // Taken only when the session is neither alive nor initializing; the
				            // counter goes to the helper by reference.
				            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttemptsCounter );
			            }
		            }
		            catch(CommunicationException exCommunicationException)
		            {
			            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttemptsCounter, exCommunicationException, SessionInstance);
		            }
		            catch(System.Net.Sockets.SocketException exSocketException)
		            {
			            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttemptsCounter, exSocketException, SessionInstance);
		            }
		            catch(Exception exception)
		            {
			            // Same handling as the session-less overload: logged at error level, then
			            // rethrown without retrying.
			            Common.Proxy.Logging.Logger.DoLog("StationSetup(ProxyBiz.VisionSystem objVisionSystem,ProxyBiz.CameraType objPCBCamera,bool? bEndOfCluster,ProxyBiz.Scanner objBarcodeSystem,bool? bWhisperDownTheMachine,bool? bSlowConveyorMode,bool? bOmitStation,bool? bHeavyBoardConveyorMode,string strSoftwareVersion,ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode,bool? bIsSupportPinModuleActive,ProxyBizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode,ProxyBizTypes.StationPrePickMode? objPrePickMode,bool? bActivatePeriodicFiducialMeasurement,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
			            throw;		// and pass the exception info upstream
		            }
	            }
				// As in the overload above, this commit also runs when the attempts are used up
				// without a successful create. It is skipped only when an exception is rethrown.
				oObjTransactionScope.Commit();
            }
		}
        /// <summary>
        /// constructor for creating a StationSetup instance. Sets the ActivatePeriodicFiducialMeasurement to 'default' value.
        /// </summary>
        /// <param name="objVisionSystem">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objPCBCamera">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bEndOfCluster">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objBarcodeSystem">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bWhisperDownTheMachine">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bSlowConveyorMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bOmitStation">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bHeavyBoardConveyorMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="strSoftwareVersion">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objArbitrarySetupMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bIsSupportPinModuleActive">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objPlacementDistributionMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objStationTopologyConfiguration">Housekeeping data passed to underlying StationSetup constructor</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationSetup
                (
		    ProxyBizObj.VisionSystem objVisionSystem,
		    ProxyBizObj.CameraType objPCBCamera,
            bool? bEndOfCluster,
		    ProxyBizObj.Scanner objBarcodeSystem,
            bool? bWhisperDownTheMachine
            , bool? bSlowConveyorMode
            , bool? bOmitStation
            , bool? bHeavyBoardConveyorMode
            , string strSoftwareVersion
            , ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode
            , bool? bIsSupportPinModuleActive
            , ProxyBizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode
            ,ProxyBizTypes.StationPrePickMode? objPrePickMode
            ,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration 
            ) : this(objVisionSystem, objPCBCamera, bEndOfCluster, objBarcodeSystem, bWhisperDownTheMachine, bSlowConveyorMode, bOmitStation, bHeavyBoardConveyorMode, strSoftwareVersion, objArbitrarySetupMode, bIsSupportPinModuleActive, objPlacementDistributionMode, objPrePickMode, default(bool?), objStationTopologyConfiguration)
        {

		}
		/// <summary>
		/// constructor for creating a StationSetup instance. Sets the ActivatePeriodicFiducialMeasurement to 'default' value.
		/// </summary>
		/// <param name="objVisionSystem">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objPCBCamera">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bEndOfCluster">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objBarcodeSystem">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bWhisperDownTheMachine">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bSlowConveyorMode">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bOmitStation">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bHeavyBoardConveyorMode">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="strSoftwareVersion">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objArbitrarySetupMode">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bIsSupportPinModuleActive">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objPlacementDistributionMode">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objStationTopologyConfiguration">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="session">Proxy framework context for this proxy</param>
		public StationSetup
                (
		    ProxyBizObj.VisionSystem objVisionSystem,
		    ProxyBizObj.CameraType objPCBCamera,
            bool? bEndOfCluster,
		    ProxyBizObj.Scanner objBarcodeSystem,
            bool? bWhisperDownTheMachine
            , bool? bSlowConveyorMode
            , bool? bOmitStation
            , bool? bHeavyBoardConveyorMode
            , string strSoftwareVersion
            , ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode
            , bool? bIsSupportPinModuleActive
            , ProxyBizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode
            ,ProxyBizTypes.StationPrePickMode? objPrePickMode
            ,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration 
            , ProxyArch.Objects.Session session
            ) : this(objVisionSystem, objPCBCamera, bEndOfCluster, objBarcodeSystem, bWhisperDownTheMachine, bSlowConveyorMode, bOmitStation, bHeavyBoardConveyorMode, strSoftwareVersion, objArbitrarySetupMode, bIsSupportPinModuleActive, objPlacementDistributionMode, objPrePickMode, default(bool?), objStationTopologyConfiguration, session)
        {

		}
        /// <summary>
        /// constructor for creating a StationSetup instance. Sets the PrePickMode and ActivatePeriodicFiducialMeasurement to 'default' values.
        /// </summary>
        /// <param name="objVisionSystem">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objPCBCamera">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bEndOfCluster">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objBarcodeSystem">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bWhisperDownTheMachine">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bSlowConveyorMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bOmitStation">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bHeavyBoardConveyorMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="strSoftwareVersion">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objArbitrarySetupMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bIsSupportPinModuleActive">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objPlacementDistributionMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objStationTopologyConfiguration">Housekeeping data passed to underlying StationSetup constructor</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationSetup
                (
		    ProxyBizObj.VisionSystem objVisionSystem,
		    ProxyBizObj.CameraType objPCBCamera,
            bool? bEndOfCluster,
		    ProxyBizObj.Scanner objBarcodeSystem,
            bool? bWhisperDownTheMachine
            , bool? bSlowConveyorMode
            , bool? bOmitStation
            , bool? bHeavyBoardConveyorMode
            , string strSoftwareVersion
            , ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode
            , bool? bIsSupportPinModuleActive
            , ProxyBizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode
            ,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration 
            ) : this(objVisionSystem, objPCBCamera, bEndOfCluster, objBarcodeSystem, bWhisperDownTheMachine, bSlowConveyorMode, bOmitStation, bHeavyBoardConveyorMode, strSoftwareVersion, objArbitrarySetupMode, bIsSupportPinModuleActive, objPlacementDistributionMode, default(ProxyBizTypes.StationPrePickMode?), default(bool?), objStationTopologyConfiguration)
        {

		}
		/// <summary>
		/// constructor for creating a StationSetup instance. Sets the PrePickMode and ActivatePeriodicFiducialMeasurement to 'default' values.
		/// </summary>
		/// <param name="objVisionSystem">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objPCBCamera">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bEndOfCluster">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objBarcodeSystem">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bWhisperDownTheMachine">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bSlowConveyorMode">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bOmitStation">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bHeavyBoardConveyorMode">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="strSoftwareVersion">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objArbitrarySetupMode">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="bIsSupportPinModuleActive">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objPlacementDistributionMode">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="objStationTopologyConfiguration">Housekeeping data passed to underlying StationSetup constructor</param>
		/// <param name="session">Proxy framework context for this proxy</param>
		public StationSetup
                (
		    ProxyBizObj.VisionSystem objVisionSystem,
		    ProxyBizObj.CameraType objPCBCamera,
            bool? bEndOfCluster,
		    ProxyBizObj.Scanner objBarcodeSystem,
            bool? bWhisperDownTheMachine
            , bool? bSlowConveyorMode
            , bool? bOmitStation
            , bool? bHeavyBoardConveyorMode
            , string strSoftwareVersion
            , ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode
            , bool? bIsSupportPinModuleActive
            , ProxyBizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode
            ,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration 
            , ProxyArch.Objects.Session session
            ) : this(objVisionSystem, objPCBCamera, bEndOfCluster, objBarcodeSystem, bWhisperDownTheMachine, bSlowConveyorMode, bOmitStation, bHeavyBoardConveyorMode, strSoftwareVersion, objArbitrarySetupMode, bIsSupportPinModuleActive, objPlacementDistributionMode, default(ProxyBizTypes.StationPrePickMode?), default(bool?), objStationTopologyConfiguration, session)
        {

		}
        /// <summary>
        /// constructor for creating a StationSetup instance without placement distribution, pre-pick and periodic fiducial measurement settings.
        /// </summary>
        /// <param name="objVisionSystem">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objPCBCamera">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bEndOfCluster">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objBarcodeSystem">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bWhisperDownTheMachine">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bSlowConveyorMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bOmitStation">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bHeavyBoardConveyorMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="strSoftwareVersion">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objArbitrarySetupMode">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="bIsSupportPinModuleActive">Housekeeping data passed to underlying StationSetup constructor</param>
        /// <param name="objStationTopologyConfiguration">Housekeeping data passed to underlying StationSetup constructor</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationSetup
                (
		    ProxyBizObj.VisionSystem objVisionSystem,
		    ProxyBizObj.CameraType objPCBCamera,
            bool? bEndOfCluster,
		    ProxyBizObj.Scanner objBarcodeSystem,
            bool? bWhisperDownTheMachine
            , bool? bSlowConveyorMode
            , bool? bOmitStation
            , bool? bHeavyBoardConveyorMode
            , string strSoftwareVersion
            , ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode
            , bool? bIsSupportPinModuleActive
            ,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration 
            )
        {
			// This overload sends no placement distribution, pre-pick or periodic fiducial
			// measurement values. The data contract keeps its own defaults for them.
			if(Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting StationSetup(objVisionSystem==null?0:objVisionSystem.OID,objPCBCamera==null?0:objPCBCamera.OID,bEndOfCluster,objBarcodeSystem==null?0:objBarcodeSystem.OID,bWhisperDownTheMachine,bSlowConveyorMode,bOmitStation,bHeavyBoardConveyorMode,strSoftwareVersion,(DataContractBizTypes.ArbitrarySetupMode)(int)objArbitrarySetupMode,bIsSupportPinModuleActive,(DataContractBizTypes.StationTopologyConfiguration)(int)objStationTopologyConfiguration)");
			}
            using (ProxyArch.Objects.TransactionScope oObjTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int iAttemptsCounter = 0;
	            // The counter moves only inside the helper calls that take it by reference; with a
	            // maximum of zero or less nothing is sent.
	            while (iAttemptsCounter < SessionInstance.MaxNumberOfRetryAttempts)
	            {
		            try
		            {
			            // This overload sends only when IsServiceAlive is true. Unlike the
			            // overloads that also take placement distribution and pre-pick mode, an
			            // initializing session goes to the liveness check instead.
			            if ( true==SessionInstance.IsServiceAlive )
			            {
				            // create the BO data structure from its elements - Note that an implicit transactionId is sent to the server
				            DataContractBiz.StationSetup objNewServerBusinessObjectModelInstance = new DataContractBiz.StationSetup();
				            if ( objVisionSystem != null )
				            {
					            objNewServerBusinessObjectModelInstance.VisionSystem =  new DataContractBiz.VisionSystem(){OID = objVisionSystem.OID} ;
				            }
				            if ( objPCBCamera != null )
				            {
					            objNewServerBusinessObjectModelInstance.PCBCamera =  objPCBCamera.OID;
				            }
				            if ( bEndOfCluster != null )
				            {
					            objNewServerBusinessObjectModelInstance.EndOfCluster =  (bool)bEndOfCluster;
				            }
				            if ( objBarcodeSystem != null )
				            {
					            objNewServerBusinessObjectModelInstance.BarcodeSystem =  objBarcodeSystem.OID;
				            }
				            if ( bWhisperDownTheMachine != null )
				            {
					            objNewServerBusinessObjectModelInstance.WhisperDownTheMachine =  (bool)bWhisperDownTheMachine;
				            }
				            if ( bSlowConveyorMode != null )
				            {
					            objNewServerBusinessObjectModelInstance.SlowConveyorMode =  (bool)bSlowConveyorMode;
				            }
				            if ( bOmitStation != null )
				            {
					            objNewServerBusinessObjectModelInstance.OmitStation =  (bool)bOmitStation;
				            }
				            if ( bHeavyBoardConveyorMode != null )
				            {
					            objNewServerBusinessObjectModelInstance.HeavyBoardConveyorMode =  (bool)bHeavyBoardConveyorMode;
				            }
				            if ( strSoftwareVersion != null )
				            {
					            objNewServerBusinessObjectModelInstance.SoftwareVersion =  strSoftwareVersion;
				            }
				            if ( objArbitrarySetupMode != null )
				            {
					            // Here the proxy value is converted straight to the data contract
					            // enumeration rather than sent through the _Int property. The
					            // conversion is by number, so both enumerations must still agree
					            // member for member.
					            objNewServerBusinessObjectModelInstance.ArbitrarySetupMode =  (DataContractBizTypes.ArbitrarySetupMode)objArbitrarySetupMode.Value;
				            }
				            if ( bIsSupportPinModuleActive != null )
				            {
					            objNewServerBusinessObjectModelInstance.IsSupportPinModuleActive =  (bool)bIsSupportPinModuleActive;
				            }
				            if ( objStationTopologyConfiguration != null )
				            {
					            // Converted by number to the contract enumeration, like the setup
					            // mode above.
					            objNewServerBusinessObjectModelInstance.StationTopologyConfiguration =  (DataContractBizTypes.StationTopologyConfiguration)objStationTopologyConfiguration.Value;
				            }
				            // Get BO data structure back from CreateWithInitialData() and load it into this proxy
				            LoadData(GetChannel().CreateWithInitialData(objNewServerBusinessObjectModelInstance));
				            // The loop is left after a successful create; this overload does not
				            // set IsServiceAlive afterwards.
				            break;
			            }
			            else
			            {
				            // Also taken while the session is only initializing, since this
				            // overload does not check that flag.
				            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttemptsCounter );
			            }
		            }
		            catch(CommunicationException exCommunicationException)
		            {
			            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttemptsCounter, exCommunicationException, SessionInstance);
		            }
		            catch(System.Net.Sockets.SocketException exSocketException)
		            {
			            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttemptsCounter, exSocketException, SessionInstance);
		            }
		            catch(Exception exception)
		            {
			            Common.Proxy.Logging.Logger.DoLog("StationSetup(ProxyBiz.VisionSystem objVisionSystem,ProxyBiz.CameraType objPCBCamera,bool? bEndOfCluster,ProxyBiz.Scanner objBarcodeSystem,bool? bWhisperDownTheMachine,bool? bSlowConveyorMode,bool? bOmitStation,bool? bHeavyBoardConveyorMode,string strSoftwareVersion,ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode,bool? bIsSupportPinModuleActive,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
			            throw;		// and pass the exception info upstream
		            }
	            }
				// Reached after the break on success or when the attempts are exhausted. A
				// rethrown exception leaves the scope to be disposed without committing.
				oObjTransactionScope.Commit();
            }
		}
    #endregion 
	}
}
