using System;
using ServiceModel = System.ServiceModel;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ContractsData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;

using ProxyArchCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ObjCol = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using BizObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using BizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using BaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	///<summary>
	///<para>
	///This class is a visualization layer to access a station setup object (non-server object).
	///</para>
	///</summary>
#if !SILVERLIGHT
	[Serializable()]
#endif
	public sealed partial class StationSetup : BaseClasses.NonServerObjectBase, ProxyInterfaces.IProxy, System.Runtime.Serialization.IDeserializationCallback, ProxyInterfaces.IUndo
	{

		#region Local Variables

		private readonly ProxyArch.Coupler _fieldPCBCameraId = new ProxyArch.Coupler();
		private ProxyArchCollections.DictionaryProxy<Location, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationLocation> _fieldStationLocations;
		private VisionSystem _fieldVisionSystem;
		private CameraType _fieldPCBCamera;
		private bool _fieldEndOfCluster = true;
		private readonly ProxyArch.Coupler _fieldBarcodeSystemId = new ProxyArch.Coupler();
		private Scanner _fieldBarcodeSystem;
		private ProxyArchCollections.DictionaryProxy<PlacingArea, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SPIPlacingArea> _fieldPlacingAreas;
		private bool _fieldWhisperDownTheMachine;
		private bool _fieldSlowConveyorMode;
		private StationConveyorSystemSetup _fieldStationConveyorSystemSetup;
		private bool _fieldOmitStation;
		private bool _fieldHeavyBoardConveyorMode;
		private string _fieldSoftwareVersion = "";
		private BizTypes.ArbitrarySetupMode _fieldArbitrarySetupMode;
		private bool _fieldIsSupportPinModuleActive;
		private BizTypes.ComponentPlacementDistributionMode _fieldPlacementDistributionMode;
		private BizTypes.StationPrePickMode _fieldPrePickMode;
		private bool _fieldActivatePeriodicFiducialMeasurement;
		private BizTypes.StationTopologyConfiguration _fieldStationTopologyConfiguration;
		private BizTypes.WhisperDownTheLineModeBarcodes _fieldWhisperDownTheLineModeBarcode;
		private bool _fieldActivateConveyorSupportToolBarcodeVerification;

		#endregion

		#region Constructors

		[Obsolete("This constructor only works when connecting to one SPI adapter. " +
							"Please use StationSetup(ProxyArch.Session session) " +
							"if you are connecting to more than one adapter.")]
		public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, BizTypes.ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, BizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode, BizTypes.StationPrePickMode? objPrePickMode, bool? bActivatePeriodicFiducialMeasurement, BizTypes.StationTopologyConfiguration? objStationTopologyConfiguration)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationSetup(" +
					"objVisionSystem==null?0:objVisionSystem.OID," +
					"objPCBCamera==null?0:objPCBCamera.OID," +
					"bEndOfCluster," +
					"objBarcodeSystem==null?0:objBarcodeSystem.OID," +
					"bWhisperDownTheMachine," +
					"bSlowConveyorMode," +
					"bOmitStation," +
					"bHeavyBoardConveyorMode," +
					"strSoftwareVersion," +
					"(DataContractBizTypes.ArbitrarySetupMode)(int)objArbitrarySetupMode," +
					"bIsSupportPinModuleActive," +
					"(DataContractBizTypes.ComponentPlacementDistributionMode)(int)objPlacementDistributionMode," +
					"(DataContractBizTypes.StationPrePickMode)(int)objPrePickMode," +
					"bActivatePeriodicFiducialMeasurement," +
					"(DataContractBizTypes.StationTopologyConfiguration)(int)objStationTopologyConfiguration)");
			}

			using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance))
			{
				int attemptNumber = 0;

				lock (LockObject)
				{
					while (attemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false
								&& SessionInstance.IsInitializing == false)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptNumber);
							}
							else
							{
								ContractsData.Objects.StationSetup cdoStationSetup = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup();

								if (objVisionSystem != null)
									cdoStationSetup.VisionSystem = new ContractsData.Objects.VisionSystem() { OID_Long = objVisionSystem.OID_Long };

								if (objPCBCamera != null)
									cdoStationSetup.PCBCamera_Long = objPCBCamera.OID_Long;

								if (bEndOfCluster != null)
									cdoStationSetup.EndOfCluster = bEndOfCluster.Value;

								if (objBarcodeSystem != null)
									cdoStationSetup.BarcodeSystem_Long = objBarcodeSystem.OID_Long;

								if (bWhisperDownTheMachine != null)
									cdoStationSetup.WhisperDownTheMachine = bWhisperDownTheMachine.Value;

								if (bSlowConveyorMode != null)
									cdoStationSetup.SlowConveyorMode = bSlowConveyorMode.Value;

								if (bOmitStation != null)
									cdoStationSetup.OmitStation = bOmitStation.Value;

								if (bHeavyBoardConveyorMode != null)
									cdoStationSetup.HeavyBoardConveyorMode = bHeavyBoardConveyorMode.Value;

								if (strSoftwareVersion != null)
									cdoStationSetup.SoftwareVersion = strSoftwareVersion;

								if (objArbitrarySetupMode != null)
									cdoStationSetup.ArbitrarySetupMode_Int = (int)objArbitrarySetupMode.Value;

								if (bIsSupportPinModuleActive != null)
									cdoStationSetup.IsSupportPinModuleActive = bIsSupportPinModuleActive.Value;

								if (objPlacementDistributionMode != null)
									cdoStationSetup.PlacementDistributionMode_Int = (int)objPlacementDistributionMode.Value;

								if (objPrePickMode != null)
									cdoStationSetup.PrePickMode_Int = (int)objPrePickMode.Value;

								if (bActivatePeriodicFiducialMeasurement != null)
									cdoStationSetup.ActivatePeriodicFiducialMeasurement = bActivatePeriodicFiducialMeasurement.Value;

								if (objStationTopologyConfiguration != null)
									cdoStationSetup.StationTopologyConfiguration_Int = (int)objStationTopologyConfiguration.Value;

								LoadData(GetChannel().CreateWithInitialData(cdoStationSetup));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (ServiceModel.CommunicationException excCommunication)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, excCommunication, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException excSocket)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, excSocket, SessionInstance);
						}
						catch (Exception exc)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup(ProxyBiz.VisionSystem objVisionSystem,ProxyBiz.CameraType objPCBCamera,bool? bEndOfCluster,ProxyBiz.Scanner objBarcodeSystem,bool? bWhisperDownTheMachine,bool? bSlowConveyorMode,bool? bOmitStation,bool? bHeavyBoardConveyorMode,string strSoftwareVersion,ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode,bool? bIsSupportPinModuleActive,ProxyBizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode,ProxyBizTypes.StationPrePickMode? objPrePickMode,bool? bActivatePeriodicFiducialMeasurement,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}
				}
				scope.Commit();
			}
		} //StationSetup

		public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, BizTypes.ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, BizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode, BizTypes.StationPrePickMode? objPrePickMode, bool? bActivatePeriodicFiducialMeasurement, BizTypes.StationTopologyConfiguration? objStationTopologyConfiguration, ProxyArch.Session session)
			: base(session)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationSetup(" +
					"objVisionSystem==null?0:objVisionSystem.OID," +
					"objPCBCamera==null?0:objPCBCamera.OID," +
					"bEndOfCluster," +
					"objBarcodeSystem==null?0:objBarcodeSystem.OID," +
					"bWhisperDownTheMachine," +
					"bSlowConveyorMode," +
					"bOmitStation," +
					"bHeavyBoardConveyorMode," +
					"strSoftwareVersion," +
					"(DataContractBizTypes.ArbitrarySetupMode)(int)objArbitrarySetupMode," +
					"bIsSupportPinModuleActive," +
					"(DataContractBizTypes.ComponentPlacementDistributionMode)(int)objPlacementDistributionMode," +
					"(DataContractBizTypes.StationPrePickMode)(int)objPrePickMode," +
					"bActivatePeriodicFiducialMeasurement," +
					"(DataContractBizTypes.StationTopologyConfiguration)(int)objStationTopologyConfiguration)");
			}

			using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance))
			{
				int attemptNumber = 0;

				lock (LockObject)
				{
					while (attemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false
								&& SessionInstance.IsInitializing == false)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptNumber);
							}
							else
							{
								ContractsData.Objects.StationSetup cdoStationSetup = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup();

								if (objVisionSystem != null)
									cdoStationSetup.VisionSystem = new ContractsData.Objects.VisionSystem() { OID_Long = objVisionSystem.OID_Long };

								if (objPCBCamera != null)
									cdoStationSetup.PCBCamera_Long = objPCBCamera.OID_Long;

								if (bEndOfCluster != null)
									cdoStationSetup.EndOfCluster = bEndOfCluster.Value;

								if (objBarcodeSystem != null)
									cdoStationSetup.BarcodeSystem_Long = objBarcodeSystem.OID_Long;

								if (bWhisperDownTheMachine != null)
									cdoStationSetup.WhisperDownTheMachine = bWhisperDownTheMachine.Value;

								if (bSlowConveyorMode != null)
									cdoStationSetup.SlowConveyorMode = bSlowConveyorMode.Value;

								if (bOmitStation != null)
									cdoStationSetup.OmitStation = bOmitStation.Value;

								if (bHeavyBoardConveyorMode != null)
									cdoStationSetup.HeavyBoardConveyorMode = bHeavyBoardConveyorMode.Value;

								if (strSoftwareVersion != null)
									cdoStationSetup.SoftwareVersion = strSoftwareVersion;

								if (objArbitrarySetupMode != null)
									cdoStationSetup.ArbitrarySetupMode_Int = (int)objArbitrarySetupMode.Value;

								if (bIsSupportPinModuleActive != null)
									cdoStationSetup.IsSupportPinModuleActive = bIsSupportPinModuleActive.Value;

								if (objPlacementDistributionMode != null)
									cdoStationSetup.PlacementDistributionMode_Int = (int)objPlacementDistributionMode.Value;

								if (objPrePickMode != null)
									cdoStationSetup.PrePickMode_Int = (int)objPrePickMode.Value;

								if (bActivatePeriodicFiducialMeasurement != null)
									cdoStationSetup.ActivatePeriodicFiducialMeasurement = bActivatePeriodicFiducialMeasurement.Value;

								if (objStationTopologyConfiguration != null)
									cdoStationSetup.StationTopologyConfiguration_Int = (int)objStationTopologyConfiguration.Value;

								LoadData(GetChannel().CreateWithInitialData(cdoStationSetup));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (ServiceModel.CommunicationException excCommunication)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, excCommunication, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException excSocket)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, excSocket, SessionInstance);
						}
						catch (Exception exc)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup(ProxyBiz.VisionSystem objVisionSystem,ProxyBiz.CameraType objPCBCamera,bool? bEndOfCluster,ProxyBiz.Scanner objBarcodeSystem,bool? bWhisperDownTheMachine,bool? bSlowConveyorMode,bool? bOmitStation,bool? bHeavyBoardConveyorMode,string strSoftwareVersion,ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode,bool? bIsSupportPinModuleActive,ProxyBizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode,ProxyBizTypes.StationPrePickMode? objPrePickMode,bool? bActivatePeriodicFiducialMeasurement,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}
				}
				scope.Commit();
			}
		} //StationSetup

		[Obsolete("This constructor only works when connecting to one SPI adapter. " +
							"Please use StationSetup(ProxyArch.Session session) " +
							"if you are connecting to more than one adapter.")]
		public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, BizTypes.ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, BizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode, BizTypes.StationTopologyConfiguration? objStationTopologyConfiguration)
			: this(objVisionSystem, objPCBCamera, bEndOfCluster, objBarcodeSystem, bWhisperDownTheMachine, bSlowConveyorMode, bOmitStation, bHeavyBoardConveyorMode, strSoftwareVersion, objArbitrarySetupMode, bIsSupportPinModuleActive, objPlacementDistributionMode, (BizTypes.StationPrePickMode?)null, (bool?)null, objStationTopologyConfiguration)
		{
		} //StationSetup

		public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, BizTypes.ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, BizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode, BizTypes.StationTopologyConfiguration? objStationTopologyConfiguration, ProxyArch.Session session)
			: this(objVisionSystem, objPCBCamera, bEndOfCluster, objBarcodeSystem, bWhisperDownTheMachine, bSlowConveyorMode, bOmitStation, bHeavyBoardConveyorMode, strSoftwareVersion, objArbitrarySetupMode, bIsSupportPinModuleActive, objPlacementDistributionMode, (BizTypes.StationPrePickMode?)null, (bool?)null, objStationTopologyConfiguration, session)
		{
		} //StationSetup

		[Obsolete("This constructor only works when connecting to one SPI adapter. " +
							"Please use StationSetup(ProxyArch.Session session) " +
							"if you are connecting to more than one adapter.")]
		public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, BizTypes.ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, BizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode, BizTypes.StationPrePickMode? objPrePickMode, BizTypes.StationTopologyConfiguration? objStationTopologyConfiguration)
			: this(objVisionSystem, objPCBCamera, bEndOfCluster, objBarcodeSystem, bWhisperDownTheMachine, bSlowConveyorMode, bOmitStation, bHeavyBoardConveyorMode, strSoftwareVersion, objArbitrarySetupMode, bIsSupportPinModuleActive, objPlacementDistributionMode, objPrePickMode, (bool?)null, objStationTopologyConfiguration)
		{
		} //StationSetup

		public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, BizTypes.ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, BizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode, BizTypes.StationPrePickMode? objPrePickMode, BizTypes.StationTopologyConfiguration? objStationTopologyConfiguration, ProxyArch.Session session)
			: this(objVisionSystem, objPCBCamera, bEndOfCluster, objBarcodeSystem, bWhisperDownTheMachine, bSlowConveyorMode, bOmitStation, bHeavyBoardConveyorMode, strSoftwareVersion, objArbitrarySetupMode, bIsSupportPinModuleActive, objPlacementDistributionMode, objPrePickMode, (bool?)null, objStationTopologyConfiguration, session)
		{
		} //StationSetup

		[Obsolete("This constructor only works when connecting to one SPI adapter. " +
							"Please use StationSetup(ProxyArch.Session session) " +
							"if you are connecting to more than one adapter.")]
		public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, BizTypes.ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, BizTypes.StationTopologyConfiguration? objStationTopologyConfiguration)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationSetup(" +
					"objVisionSystem==null?0:objVisionSystem.OID," +
					"objPCBCamera==null?0:objPCBCamera.OID," +
					"bEndOfCluster," +
					"objBarcodeSystem==null?0:objBarcodeSystem.OID," +
					"bWhisperDownTheMachine," +
					"bSlowConveyorMode," +
					"bOmitStation," +
					"bHeavyBoardConveyorMode," +
					"strSoftwareVersion," +
					"(DataContractBizTypes.ArbitrarySetupMode)(int)objArbitrarySetupMode," +
					"bIsSupportPinModuleActive," +
					"(DataContractBizTypes.StationTopologyConfiguration)(int)objStationTopologyConfiguration)");
			}

			using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance))
			{
				int attemptNumber = 0;

				lock (LockObject)
				{
					while (attemptNumber < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptNumber);
							}
							else
							{
								ContractsData.Objects.StationSetup cdoStationSetup = new ContractsData.Objects.StationSetup();

								if (objVisionSystem != null)
									cdoStationSetup.VisionSystem = new ContractsData.Objects.VisionSystem() { OID_Long = objVisionSystem.OID_Long };

								if (objPCBCamera != null)
									cdoStationSetup.PCBCamera_Long = objPCBCamera.OID_Long;

								if (bEndOfCluster != null)
									cdoStationSetup.EndOfCluster = bEndOfCluster.Value;

								if (objBarcodeSystem != null)
									cdoStationSetup.BarcodeSystem_Long = objBarcodeSystem.OID_Long;

								if (bWhisperDownTheMachine != null)
									cdoStationSetup.WhisperDownTheMachine = bWhisperDownTheMachine.Value;

								if (bSlowConveyorMode != null)
									cdoStationSetup.SlowConveyorMode = bSlowConveyorMode.Value;

								if (bOmitStation != null)
									cdoStationSetup.OmitStation = bOmitStation.Value;

								if (bHeavyBoardConveyorMode != null)
									cdoStationSetup.HeavyBoardConveyorMode = bHeavyBoardConveyorMode.Value;

								if (strSoftwareVersion != null)
									cdoStationSetup.SoftwareVersion = strSoftwareVersion;

								if (objArbitrarySetupMode != null)
									cdoStationSetup.ArbitrarySetupMode = (ContractsData.Types.ArbitrarySetupMode)objArbitrarySetupMode.Value;

								if (bIsSupportPinModuleActive != null)
									cdoStationSetup.IsSupportPinModuleActive = bIsSupportPinModuleActive.Value;

								if (objStationTopologyConfiguration != null)
									cdoStationSetup.StationTopologyConfiguration = (ContractsData.Types.StationTopologyConfiguration)objStationTopologyConfiguration.Value;

								LoadData(GetChannel().CreateWithInitialData(cdoStationSetup));
								break;
							}
						}
						catch (ServiceModel.CommunicationException excCommunication)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, excCommunication, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException excSocket)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, excSocket, SessionInstance);
						}
						catch (Exception exc)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup(ProxyBiz.VisionSystem objVisionSystem,ProxyBiz.CameraType objPCBCamera,bool? bEndOfCluster,ProxyBiz.Scanner objBarcodeSystem,bool? bWhisperDownTheMachine,bool? bSlowConveyorMode,bool? bOmitStation,bool? bHeavyBoardConveyorMode,string strSoftwareVersion,ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode,bool? bIsSupportPinModuleActive,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}
				}
				scope.Commit();
			}
		} //StationSetup

		#endregion

	}
}
