/*
 * Creates a board side on the remote service and loads the reply into this client-side proxy. Each
 * long constructor packs its optional arguments into a data-contract BoardSide, copying only the
 * values the caller supplied. It sends that object through GetChannel().CreateWithInitialData and
 * passes the result to LoadData. The call runs inside a TransactionScope on SessionInstance and
 * under LockObject, and is retried on communication or socket failures until the session's retry
 * limit stops the loop. The short obsolete overload reorders its arguments, fills the rest with
 * null and delegates to the obsolete long overload.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

	/// <summary>
	/// Proxy for Class "BoardSide" (Side of a PCB)
	/// </summary>
	[global::System.Serializable()]
	public	sealed partial class BoardSide : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
				
		#region Private Fields

		        /// <summary>
		        /// Backing state of the proxy. Fields without an initializer start at their CLR
		        /// defaults (null, 0, false, or the enum's zero value). C# runs the initializers
		        /// below before any constructor body, and even before the base constructor, so
		        /// those values are already in place when LoadData is called. Because the class is
		        /// marked Serializable, serialization captures these fields.
		        /// </summary>
		        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList _fieldBarcodeFiducialList;

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardDIB _fieldBoardDIB;

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix> _fieldChildPanels;

        /// <summary>
        /// The same FiducialList type is used for four separate lists on this class: barcode
        /// fiducials, fiducials, ink spots and height measurement points. Each has its own field,
        /// and none of them shares an instance with another in the code shown here.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList _fieldFiducialList;

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList _fieldInkSpotList;

        /// <summary>
        /// The zero point offsets start at 0.0 until LoadData runs. The constructors send
        /// dOffsetZeroPointX and dOffsetZeroPointY to the service only when they have a value.
        /// </summary>
        private double _fieldOffsetZeroPointX;

        private double _fieldOffsetZeroPointY;

        private bool _fieldOmit;

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode> _fieldBarcodes;
 
        /// <summary>
        /// The string fields here and further down (ink spot references, product group name, group
        /// GUID, name) start as empty strings rather than null, so code that reads them before
        /// LoadData sees "" and not a null reference.
        /// </summary>
        private string _fieldGlobalBarcodeFiducialRef = string.Empty;

        private global::System.Drawing.Color _fieldColor;

        /// <summary>
        /// The coordinate system is the only enum field with an explicit starting value apart from
        /// the dual gantry mode. The orientation, correction method, production sequence and weight
        /// class fields start at their enum's zero value.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys _fieldCoordSys = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys.Right0;

        private double _fieldPrintFrontLimit;

        private double _fieldPrintRearLimit;

        private bool _fieldTransparent;

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation _fieldDefaultBoardOrientation;

        private double _fieldInterferingEdgeZ;

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GerberData _fieldGerberData;

        private bool _fieldUseExtendedFiducialSet;

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinList _fieldSupportPinList;

        /// <summary>
        /// This 0.25 is local to the proxy and is not sent anywhere. If a caller passes dStandoff
        /// as null, the constructor skips Standoff, so the data contract keeps whatever value it
        /// has by itself.
        /// </summary>
        private double _fieldStandoff = 0.25;

        private string _fieldGlobalInkSpotRef = string.Empty;

        private string _fieldGlobalDetectionInkSpotRef = string.Empty;

        /// <summary>
        /// The four Coupler fields are readonly. Each proxy object creates its own instances once,
        /// and the references cannot be replaced later, although the objects themselves may still
        /// change. They sit next to the support pin list, placement list, variant-specific stencil
        /// image and conveyor support tool fields.
        /// </summary>
        private readonly global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldSupportPinListId = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

        /// <summary>
        /// The default maximum is 2.0, and the flag below starts false. The constructors pass the
        /// maximum to the service as WarpageMaximum and the bWarpageMode argument as WarpageMode.
        /// </summary>
        private double _fieldWarpageMaximum = 2.0;

        private bool _fieldUseCustomWarpage;

        private bool _fieldComponentShortageTracking;

        private bool _fieldBoardGrouping;

        private string _fieldProductGroupName = string.Empty;

        private string _fieldGroupGuid = string.Empty;

        private readonly global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldPlacementListId = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod _fieldCorrectionMethod;

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DualGantryPositionCorrectionAlignmentMode _fieldDualGantryAlignmentPositionCorrectionMode = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DualGantryPositionCorrectionAlignmentMode.Default;
 
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessAttribute> _fieldProcessAttributes;

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSideProductionSequence _fieldProductionSequence;

        private bool _fieldCountAsAssembledPCB;

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass _fieldBoardWeightClass;

        private int _fieldFiducialMeasurementExpirationTime;

        private bool _fieldBarcodeLocatedOnTheOtherSide;
 
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList _fieldHeightMeasurementPoints;

        private bool _fieldEnforceMeasureOfHeightMeasurementPoints;

        private readonly global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldVariantSpecificStencilImageId = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSettings> _fieldVacuumToolList;

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StencilImage _fieldVariantSpecificStencilImage;

        private bool _fieldUseCustomVacuumToolingDelayTime;

        /// <summary>
        /// The custom vacuum tooling delay time starts at 8 and its use flag starts false. No
        /// constructor argument carries either value.
        /// </summary>
        private int _fieldCustomVacuumToolingDelayTime = 8;

        private readonly global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldConveyorSupportToolId = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
 
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolType _fieldConveyorSupportTool;

        /// <summary>
        /// The conveyor support tool mode is a plain int starting at 1, not an enum. None of the
        /// constructors set it.
        /// </summary>
        private int _fieldConveyorSupportToolMode = 1;

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrecedenceCalculationParameters _fieldPrecedenceCalculationParameters;

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardHole> _fieldBoardHoles;

        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SpecialBoardHandlingData _fieldSpecialBoardHandlingData;
 
        /// <summary>
        /// The name uses "" as its initial value, the same as the other string fields. The
        /// constructors send strName only when it is not null.
        /// </summary>
        private string _fieldName = "";
 
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementList _fieldPlacementList;
		#endregion //Private Fields
		
		#region Constructors


		/// <summary>
		/// This is the long creation constructor without a session argument. It has no base(...)
		/// clause, so the base class's parameterless constructor runs and SessionInstance comes
		/// from there. The Obsolete message sends callers to the overload that takes a Session.
		/// </summary>
		[global::System.Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use BoardSide(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BoardSide(global::System.Nullable<double> dOffsetZeroPointX, global::System.Nullable<double> dOffsetZeroPointY, global::System.Nullable<bool> bOmit, global::System.Nullable<global::System.Drawing.Color> objColor, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys> objCoordSys, global::System.Nullable<double> dStandoff, global::System.Nullable<double> dPrintFrontLimit, global::System.Nullable<double> dPrintRearLimit, string strGlobalInkSpotRef, global::System.Nullable<bool> bTransparent, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation> objDefaultBoardOrientation, string strGlobalDetectionInkSpotRef, global::System.Nullable<double> dInterferingEdgeZ, global::System.Nullable<bool> bUseExtendedFiducialSet, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinList objSupportPinList, global::System.Nullable<bool> bWarpageMode, global::System.Nullable<double> dWarpageMaximum, global::System.Nullable<bool> bComponentShortageTracking, global::System.Nullable<bool> bBoardGrouping, string strProductGroupName, string strGroupGuid, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod> objCorrectionMethod, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSideProductionSequence> objProductionSequence, global::System.Nullable<bool> bCountAsAssembledPCB, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass> objBoardWeightClass, global::System.Nullable<int> nFiducialMeasurementExpirationTime, global::System.Nullable<bool> bBarcodeLocatedOnTheOtherSide, string strName, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementList objPlacementList)
		{
			// The runtime context scope labels every log line written during construction with
			// "BoardSide". Disposing the scope at the end of the using block removes the label
			// again.
			using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("BoardSide"))
			{
				// The start message is written only when debug logging is on.
				if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			    {
			        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting BoardSide(dOffsetZeroPointX,dOffsetZeroPointY,bOmit,objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dStandoff,dPrintFrontLimit,dPrintRearLimit,strGlobalInkSpotRef,bTransparent,(DataContractBizTypes.BoardOrientation)(int)objDefaultBoardOrientation,strGlobalDetectionInkSpotRef,dInterferingEdgeZ,bUseExtendedFiducialSet,objSupportPinList==null?0:objSupportPinList.OID,bWarpageMode,dWarpageMaximum,bComponentShortageTracking,bBoardGrouping,strProductGroupName,strGroupGuid,(DataContractBizTypes.PositionCorrectionMethod)(int)objCorrectionMethod,(DataContractBizTypes.BoardSideProductionSequence)(int)objProductionSequence,bCountAsAssembledPCB,(DataContractBizTypes.BoardWeightClass)(int)objBoardWeightClass,nFiducialMeasurementExpirationTime,bBarcodeLocatedOnTheOtherSide,strName,objPlacementList==null?0:objPlacementList.OID)");
			    }

				// The transaction scope is opened before the lock is taken, so it covers all retry
				// attempts. Commit is called only after the loop exits normally. An exception
				// rethrown from inside the loop skips Commit and leaves the scope to its Dispose
				// at the end of the using block.
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __objTransactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					// This is the attempt counter for this construction only. It is passed by ref
					// to the ReliableChannelHelper calls, so those helpers can change it, and the
					// while condition rereads it on every pass.
					int iReConnect = 0;

				    // Only one thread at a time that locks the same LockObject can run the attempt
				    // loop, including the channel call and LoadData.
				    lock (LockObject)
				    {
				        // The loop ends in one of three ways: a successful create reaches the
				        // break; a non-communication exception is rethrown; or the counter reaches
				        // SessionInstance.MaxNumberOfRetryAttempts. With a limit of 3 and a
				        // counter already at 3, the body never runs.
				        while (iReConnect < SessionInstance.MaxNumberOfRetryAttempts)
				        {
				            try
				            {
				                // If the session marks the service as not alive and is not
				                // initializing, the code asks the helper to recheck the service
				                // and then continues to the next pass. No input data is built and
				                // no create call is made on that pass.
				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                {
				                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iReConnect);
				                    continue;
				                }

				                // A new data-contract object is built inside the try on every
				                // attempt, so a retry always sends a freshly filled request.
				                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide __objInputData = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide();
                                // Each nullable argument is copied only when it has a value. For
                                // example, dOffsetZeroPointX = 12.5 sets OffsetZeroPointX to 12.5,
                                // while null leaves that contract property untouched, so the
                                // caller can send a partial set of values.
                                if (dOffsetZeroPointX.HasValue)
                                    __objInputData.OffsetZeroPointX	= dOffsetZeroPointX.Value;
                                if (dOffsetZeroPointY.HasValue)
                                    __objInputData.OffsetZeroPointY	= dOffsetZeroPointY.Value;
                                if (bOmit.HasValue)
                                    __objInputData.Omit	= bOmit.Value;
                                if (objColor.HasValue)
                                    __objInputData.Color= objColor.Value;
                                // Enum arguments go over the wire as their integer value through
                                // the *_Int properties. For example, the proxy enum value is cast
                                // to int and stored in CoordSys_Int, so the proxy and contract
                                // enums must agree on their numeric values.
                                if (objCoordSys.HasValue)
                                    __objInputData.CoordSys_Int = (int) objCoordSys.Value;
                                if (dStandoff.HasValue)
                                    __objInputData.Standoff	= dStandoff.Value;
                                if (dPrintFrontLimit.HasValue)
                                    __objInputData.PrintFrontLimit	= dPrintFrontLimit.Value;
                                if (dPrintRearLimit.HasValue)
                                    __objInputData.PrintRearLimit	= dPrintRearLimit.Value;
                                // String arguments are skipped only when they are null. An empty
                                // string still has a value, so it is sent and overwrites the
                                // contract's value with "".
                                if (strGlobalInkSpotRef!=null)
                                    __objInputData.GlobalInkSpotRef	= strGlobalInkSpotRef;
                                if (bTransparent.HasValue)
                                    __objInputData.Transparent	= bTransparent.Value;
                                if (objDefaultBoardOrientation.HasValue)
                                    __objInputData.DefaultBoardOrientation_Int = (int) objDefaultBoardOrientation.Value;
                                if (strGlobalDetectionInkSpotRef!=null)
                                    __objInputData.GlobalDetectionInkSpotRef	= strGlobalDetectionInkSpotRef;
                                if (dInterferingEdgeZ.HasValue)
                                    __objInputData.InterferingEdgeZ	= dInterferingEdgeZ.Value;
                                if (bUseExtendedFiducialSet.HasValue)
                                    __objInputData.UseExtendedFiducialSet	= bUseExtendedFiducialSet.Value;
                                // Referenced proxy objects are sent by their OID_Long identifier,
                                // not as objects. A null reference sends nothing, so the contract
                                // keeps its own value for SupportPinList_Long.
                                if (objSupportPinList!=null)
                                    __objInputData.SupportPinList_Long	= objSupportPinList.OID_Long;
                                if (bWarpageMode.HasValue)
                                    __objInputData.WarpageMode	= bWarpageMode.Value;
                                if (dWarpageMaximum.HasValue)
                                    __objInputData.WarpageMaximum	= dWarpageMaximum.Value;
                                if (bComponentShortageTracking.HasValue)
                                    __objInputData.ComponentShortageTracking	= bComponentShortageTracking.Value;
                                if (bBoardGrouping.HasValue)
                                    __objInputData.BoardGrouping	= bBoardGrouping.Value;
                                if (strProductGroupName!=null)
                                    __objInputData.ProductGroupName	= strProductGroupName;
                                if (strGroupGuid!=null)
                                    __objInputData.GroupGuid	= strGroupGuid;
                                if (objCorrectionMethod.HasValue)
                                    __objInputData.CorrectionMethod_Int = (int) objCorrectionMethod.Value;
                                if (objProductionSequence.HasValue)
                                    __objInputData.ProductionSequence_Int = (int) objProductionSequence.Value;
                                if (bCountAsAssembledPCB.HasValue)
                                    __objInputData.CountAsAssembledPCB	= bCountAsAssembledPCB.Value;
                                if (objBoardWeightClass.HasValue)
                                    __objInputData.BoardWeightClass_Int = (int) objBoardWeightClass.Value;
                                if (nFiducialMeasurementExpirationTime.HasValue)
                                    __objInputData.FiducialMeasurementExpirationTime	= nFiducialMeasurementExpirationTime.Value;
                                if (bBarcodeLocatedOnTheOtherSide.HasValue)
                                    __objInputData.BarcodeLocatedOnTheOtherSide	= bBarcodeLocatedOnTheOtherSide.Value;
                                if (strName!=null)
                                    __objInputData.Name	= strName;
                                // The placement list is handled the same way: only its OID_Long is
                                // sent, and only when a list was given.
                                if (objPlacementList!=null)
                                    __objInputData.PlacementList_Long	= objPlacementList.OID_Long;
                                
				                // The service creates the object from the input data and returns a
				                // result, which LoadData takes in to fill this proxy. This call is
				                // the only point in the loop that contacts the remote object.
				                LoadData(GetChannel().CreateWithInitialData(__objInputData));
				                // A successful call proves the service is reachable, so the
				                // session flag is set to true. Later calls then skip the alive
				                // check at the top of the loop.
				                SessionInstance.IsServiceAlive = true;
				                // Leaving the loop here, after a success, is what lets the code
				                // reach Commit.
				                break;
				            }
				            catch (global::System.ServiceModel.CommunicationException ex)
				            {
				                // WCF communication failures are not rethrown here. The helper
				                // receives the counter by ref along with the session, and the
				                // while condition decides whether another attempt follows.
				                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iReConnect, ex, SessionInstance);
				            }
				            catch (global::System.Net.Sockets.SocketException ex)
				            {
				                // Socket failures are handled the same way as communication
				                // failures, through the same helper with the same ref counter.
				                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iReConnect, ex, SessionInstance);
				            }
				            catch (global::System.Exception fex)
				            {
				                // Any other exception is logged at Error level with the
				                // constructor's signature text. The bare throw then rethrows it
				                // with its original stack trace, which ends the loop and skips
				                // Commit.
				                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide(double? dOffsetZeroPointX,double? dOffsetZeroPointY,bool? bOmit,System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dStandoff,double? dPrintFrontLimit,double? dPrintRearLimit,string strGlobalInkSpotRef,bool? bTransparent,ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation,string strGlobalDetectionInkSpotRef,double? dInterferingEdgeZ,bool? bUseExtendedFiducialSet,ProxyBiz.SupportPinList objSupportPinList,bool? bWarpageMode,double? dWarpageMaximum,bool? bComponentShortageTracking,bool? bBoardGrouping,string strProductGroupName,string strGroupGuid,ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod,ProxyBizTypes.BoardSideProductionSequence? objProductionSequence,bool? bCountAsAssembledPCB,ProxyBizTypes.BoardWeightClass? objBoardWeightClass,int? nFiducialMeasurementExpirationTime,bool? bBarcodeLocatedOnTheOtherSide,string strName,ProxyBiz.PlacementList objPlacementList): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, fex);
				                throw;
				            }
				        }
				    }

				    __objTransactionScope.Commit();
				}
			}
		}

		
		/// <summary>
		/// This is the current creation constructor. It passes session to the base constructor, so
		/// SessionInstance, LockObject and the channel used below are resolved through the base
		/// class initialized with that session. Apart from that, it behaves the same as the
		/// obsolete overload above.
		/// </summary>
		public BoardSide(global::System.Nullable<double> dOffsetZeroPointX, global::System.Nullable<double> dOffsetZeroPointY, global::System.Nullable<bool> bOmit, global::System.Nullable<global::System.Drawing.Color> objColor, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys> objCoordSys, global::System.Nullable<double> dStandoff, global::System.Nullable<double> dPrintFrontLimit, global::System.Nullable<double> dPrintRearLimit, string strGlobalInkSpotRef, global::System.Nullable<bool> bTransparent, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation> objDefaultBoardOrientation, string strGlobalDetectionInkSpotRef, global::System.Nullable<double> dInterferingEdgeZ, global::System.Nullable<bool> bUseExtendedFiducialSet, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinList objSupportPinList, global::System.Nullable<bool> bWarpageMode, global::System.Nullable<double> dWarpageMaximum, global::System.Nullable<bool> bComponentShortageTracking, global::System.Nullable<bool> bBoardGrouping, string strProductGroupName, string strGroupGuid, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod> objCorrectionMethod, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSideProductionSequence> objProductionSequence, global::System.Nullable<bool> bCountAsAssembledPCB, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass> objBoardWeightClass, global::System.Nullable<int> nFiducialMeasurementExpirationTime, global::System.Nullable<bool> bBarcodeLocatedOnTheOtherSide, string strName, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementList objPlacementList, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
			// The log context label is the same as in the other overloads, so log lines from both
			// creation paths look alike.
			using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("BoardSide"))
			{
				if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			    {
			        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting BoardSide(dOffsetZeroPointX,dOffsetZeroPointY,bOmit,objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dStandoff,dPrintFrontLimit,dPrintRearLimit,strGlobalInkSpotRef,bTransparent,(DataContractBizTypes.BoardOrientation)(int)objDefaultBoardOrientation,strGlobalDetectionInkSpotRef,dInterferingEdgeZ,bUseExtendedFiducialSet,objSupportPinList==null?0:objSupportPinList.OID,bWarpageMode,dWarpageMaximum,bComponentShortageTracking,bBoardGrouping,strProductGroupName,strGroupGuid,(DataContractBizTypes.PositionCorrectionMethod)(int)objCorrectionMethod,(DataContractBizTypes.BoardSideProductionSequence)(int)objProductionSequence,bCountAsAssembledPCB,(DataContractBizTypes.BoardWeightClass)(int)objBoardWeightClass,nFiducialMeasurementExpirationTime,bBarcodeLocatedOnTheOtherSide,strName,objPlacementList==null?0:objPlacementList.OID)");
			    }

				// This transaction scope is opened on the SessionInstance that was set up from the
				// session argument. It stays open across every retry attempt until Commit or
				// Dispose.
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __objTransactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					// The counter starts at zero for each new object. Retry state is never carried
					// over between two constructions.
					int iReConnect = 0;

				    lock (LockObject)
				    {
				        while (iReConnect < SessionInstance.MaxNumberOfRetryAttempts)
				        {
				            try
				            {
				                // When the service is down, this pass only triggers a recheck. The
				                // body starts again from the while test, which rereads the counter
				                // the helper may have changed.
				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                {
				                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iReConnect);
				                    continue;
				                }

				                // This builds a new request on every pass. The same null-skipping
				                // copy rules as in the first overload apply to each argument
				                // below.
				                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide __objInputData = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide();
                                if (dOffsetZeroPointX.HasValue)
                                    __objInputData.OffsetZeroPointX	= dOffsetZeroPointX.Value;
                                if (dOffsetZeroPointY.HasValue)
                                    __objInputData.OffsetZeroPointY	= dOffsetZeroPointY.Value;
                                if (bOmit.HasValue)
                                    __objInputData.Omit	= bOmit.Value;
                                if (objColor.HasValue)
                                    __objInputData.Color= objColor.Value;
                                // The coordinate system, like the other enums, is sent through an
                                // int-typed *_Int property. Leaving it null does not send Right0;
                                // the proxy field's initializer is never copied into the request.
                                if (objCoordSys.HasValue)
                                    __objInputData.CoordSys_Int = (int) objCoordSys.Value;
                                if (dStandoff.HasValue)
                                    __objInputData.Standoff	= dStandoff.Value;
                                if (dPrintFrontLimit.HasValue)
                                    __objInputData.PrintFrontLimit	= dPrintFrontLimit.Value;
                                if (dPrintRearLimit.HasValue)
                                    __objInputData.PrintRearLimit	= dPrintRearLimit.Value;
                                if (strGlobalInkSpotRef!=null)
                                    __objInputData.GlobalInkSpotRef	= strGlobalInkSpotRef;
                                if (bTransparent.HasValue)
                                    __objInputData.Transparent	= bTransparent.Value;
                                if (objDefaultBoardOrientation.HasValue)
                                    __objInputData.DefaultBoardOrientation_Int = (int) objDefaultBoardOrientation.Value;
                                if (strGlobalDetectionInkSpotRef!=null)
                                    __objInputData.GlobalDetectionInkSpotRef	= strGlobalDetectionInkSpotRef;
                                if (dInterferingEdgeZ.HasValue)
                                    __objInputData.InterferingEdgeZ	= dInterferingEdgeZ.Value;
                                if (bUseExtendedFiducialSet.HasValue)
                                    __objInputData.UseExtendedFiducialSet	= bUseExtendedFiducialSet.Value;
                                // The support pin list is referenced by OID_Long only, and a null
                                // list leaves SupportPinList_Long as the contract set it.
                                if (objSupportPinList!=null)
                                    __objInputData.SupportPinList_Long	= objSupportPinList.OID_Long;
                                if (bWarpageMode.HasValue)
                                    __objInputData.WarpageMode	= bWarpageMode.Value;
                                if (dWarpageMaximum.HasValue)
                                    __objInputData.WarpageMaximum	= dWarpageMaximum.Value;
                                if (bComponentShortageTracking.HasValue)
                                    __objInputData.ComponentShortageTracking	= bComponentShortageTracking.Value;
                                if (bBoardGrouping.HasValue)
                                    __objInputData.BoardGrouping	= bBoardGrouping.Value;
                                if (strProductGroupName!=null)
                                    __objInputData.ProductGroupName	= strProductGroupName;
                                if (strGroupGuid!=null)
                                    __objInputData.GroupGuid	= strGroupGuid;
                                if (objCorrectionMethod.HasValue)
                                    __objInputData.CorrectionMethod_Int = (int) objCorrectionMethod.Value;
                                if (objProductionSequence.HasValue)
                                    __objInputData.ProductionSequence_Int = (int) objProductionSequence.Value;
                                if (bCountAsAssembledPCB.HasValue)
                                    __objInputData.CountAsAssembledPCB	= bCountAsAssembledPCB.Value;
                                if (objBoardWeightClass.HasValue)
                                    __objInputData.BoardWeightClass_Int = (int) objBoardWeightClass.Value;
                                if (nFiducialMeasurementExpirationTime.HasValue)
                                    __objInputData.FiducialMeasurementExpirationTime	= nFiducialMeasurementExpirationTime.Value;
                                if (bBarcodeLocatedOnTheOtherSide.HasValue)
                                    __objInputData.BarcodeLocatedOnTheOtherSide	= bBarcodeLocatedOnTheOtherSide.Value;
                                if (strName!=null)
                                    __objInputData.Name	= strName;
                                if (objPlacementList!=null)
                                    __objInputData.PlacementList_Long	= objPlacementList.OID_Long;
                                
				                // This is the single remote call. LoadData runs only if
				                // CreateWithInitialData returns without throwing, so a failed
				                // create leaves the proxy fields at their initial values.
				                LoadData(GetChannel().CreateWithInitialData(__objInputData));
				                SessionInstance.IsServiceAlive = true;
				                break;
				            }
				            catch (global::System.ServiceModel.CommunicationException ex)
				            {
				                // This is a retryable failure: the helper updates the counter and
				                // session, and the loop may try again with a new request.
				                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iReConnect, ex, SessionInstance);
				            }
				            catch (global::System.Net.Sockets.SocketException ex)
				            {
				                // Socket errors follow the same retry route as communication
				                // errors.
				                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iReConnect, ex, SessionInstance);
				            }
				            catch (global::System.Exception fex)
				            {
				                // Non-communication errors are not retried. They are logged, and
				                // the rethrow propagates out of the constructor, so no object is
				                // returned to the caller.
				                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide(double? dOffsetZeroPointX,double? dOffsetZeroPointY,bool? bOmit,System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dStandoff,double? dPrintFrontLimit,double? dPrintRearLimit,string strGlobalInkSpotRef,bool? bTransparent,ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation,string strGlobalDetectionInkSpotRef,double? dInterferingEdgeZ,bool? bUseExtendedFiducialSet,ProxyBiz.SupportPinList objSupportPinList,bool? bWarpageMode,double? dWarpageMaximum,bool? bComponentShortageTracking,bool? bBoardGrouping,string strProductGroupName,string strGroupGuid,ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod,ProxyBizTypes.BoardSideProductionSequence? objProductionSequence,bool? bCountAsAssembledPCB,ProxyBizTypes.BoardWeightClass? objBoardWeightClass,int? nFiducialMeasurementExpirationTime,bool? bBarcodeLocatedOnTheOtherSide,string strName,ProxyBiz.PlacementList objPlacementList, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, fex);
				                throw;
				            }
				        }
				    }

				    // Commit is called only after the loop exits normally, which includes a
				    // successful create.
				    __objTransactionScope.Commit();
				}
			}
        }

		/// <summary>
		/// This is the short obsolete overload. Its parameter order differs: the placement list
		/// comes fourth and a barcode fiducial reference is accepted. The this(...) call passes 29
		/// arguments. After bUseExtendedFiducialSet, thirteen nulls fill objSupportPinList through
		/// bBarcodeLocatedOnTheOtherSide, followed by strName and objPlacementList. With 29
		/// arguments, overload resolution picks the 29-parameter constructor without a session, and
		/// none of the nulled values are sent to the service.
		/// </summary>
		[global::System.Obsolete()]
		public BoardSide(global::System.Nullable<double> dOffsetZeroPointX, global::System.Nullable<double> dOffsetZeroPointY, global::System.Nullable<bool> bOmit, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementList objPlacementList, global::System.Nullable<global::System.Drawing.Color> objColor, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys> objCoordSys, global::System.Nullable<double> dStandoff, global::System.Nullable<double> dPrintFrontLimit, global::System.Nullable<double> dPrintRearLimit, string strGlobalInkSpotRef, global::System.Nullable<bool> bTransparent, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation> objDefaultBoardOrientation, string strGlobalDetectionInkSpotRef, global::System.Nullable<double> dInterferingEdgeZ, string strGlobalBarcodeFiducialRef, global::System.Nullable<bool> bUseExtendedFiducialSet, string strName)
    : this(dOffsetZeroPointX,dOffsetZeroPointY,bOmit,objColor,objCoordSys,dStandoff,dPrintFrontLimit,dPrintRearLimit,strGlobalInkSpotRef,bTransparent,objDefaultBoardOrientation,strGlobalDetectionInkSpotRef,dInterferingEdgeZ,bUseExtendedFiducialSet,null,null,null,null,null,null,null,null,null,null,null,null,null,strName,objPlacementList)
		{
		}
		
		#endregion //Constructors
    }
}
