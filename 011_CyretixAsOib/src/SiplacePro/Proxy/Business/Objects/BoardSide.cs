using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractBizObj = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyCollection = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable()]
    public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private Data Members

		/// <summary>
		/// The constructors do not assign these fields. The values sent to the service travel in
		/// the data contract object built inside the retry loop, so changing a default here does
		/// not change what a new board side is created with.
		/// </summary>
		private String _fieldGlobalBarcodeFiducialRef = String.Empty;
		private Double _fieldOffsetZeroPointX = 0d;
		private Double _fieldOffsetZeroPointY = 0d;
		private Boolean _fieldOmit = false;
		private System.Drawing.Color _fieldColor;
		private ProxyBizTypes.CoordSys _fieldCoordSys = ProxyBizTypes.CoordSys.Right0;
		private Double _fieldStandoff = 0.25;
		private Double _fieldPrintFrontLimit = 0d;
		private Double _fieldPrintRearLimit = 0d;
		private FiducialList _fieldBarcodeFiducialList;
		private String _fieldGlobalInkSpotRef = "";
		private Boolean _fieldTransparent = false;
		private BoardDIB _fieldBoardDIB;
		private DictionaryProxy<String, PanelMatrix> _fieldChildPanels;
		private ProxyBizTypes.BoardOrientation _fieldDefaultBoardOrientation = ProxyBizTypes.BoardOrientation.Value0;
		private String _fieldGlobalDetectionInkSpotRef = "";
		private Double _fieldInterferingEdgeZ = 0d;
		private FiducialList _fieldFiducialList;
		private FiducialList _fieldInkSpotList;
		private Boolean _fieldUseExtendedFiducialSet = false;
		private readonly Coupler _fieldSupportPinListId = new Coupler();
		private Boolean _fieldWarpageMode = false;
		private Double _fieldWarpageMaximum = 1.5;
		private ListProxy<Barcode> _fieldBarcodes;
		private Boolean _fieldComponentShortageTracking = false;
		private Boolean _fieldBoardGrouping = false;
		private String _fieldProductGroupName = "";
		private String _fieldGroupGuid = "";
		private ProxyBizTypes.PositionCorrectionMethod _fieldCorrectionMethod = ProxyBizTypes.PositionCorrectionMethod.Undefined;
		private ProxyBizTypes.BoardSideProductionSequence _fieldProductionSequence = ProxyBizTypes.BoardSideProductionSequence.Undefined;
		private GerberData _fieldGerberData;
		private SupportPinList _fieldSupportPinList;
		private Boolean _fieldCountAsAssembledPCB = false;
		private ProxyBizTypes.BoardWeightClass _fieldBoardWeightClass = ProxyBizTypes.BoardWeightClass.Undefined;
		private ProxyCollection.ListProxy<ProcessAttribute> _fieldProcessAttributes;
		private Int32 _fieldFiducialMeasurementExpirationTime = 0;
		private Boolean _fieldBarcodeLocatedOnTheOtherSide = false;
		private FiducialList _fieldHeightMeasurementPoints;
		private Boolean _fieldEnforceMeasureOfHeightMeasurementPoints = false;
		private ProxyCollection.ListProxy<VacuumToolSettings> _fieldVacuumToolList;
		private ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode _fieldDualGantryAlignmentPositionCorrectionMode = ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode.Default;
		private String _fieldName = "";
		private PlacementList _fieldPlacementList;
		private readonly Coupler _fieldPlacementListId = new Coupler();

        #endregion Private Data Members

        #region Constructor

        /// <summary>Initializes a new instance of BoardSide. Should be used when using this proxy with more than one adapter.</summary>
        /// <param name = "dOffsetZeroPointX">The value of the OffsetZeroPointX property.</param>
        /// <param name = "dOffsetZeroPointY">The value of the OffsetZeroPointY property.</param>
        /// <param name = "bOmit">The value of the Omit property.</param>
        /// <param name = "objColor">The value of the Color property.</param>
        /// <param name = "objCoordSys">The value of the CoordSys property.</param>
        /// <param name = "dStandoff">The value of the Standoff property.</param>
        /// <param name = "dPrintFrontLimit">The value of the PrintFrontLimit property.</param>
        /// <param name = "dPrintRearLimit">The value of the PrintRearLimit property.</param>
        /// <param name = "strGlobalInkSpotRef">The value of the GlobalInkSpotRef property.</param>
        /// <param name = "bTransparent">The value of the Transparent property.</param>
        /// <param name = "objDefaultBoardOrientation">The value of the DefaultBoardOrientation property.</param>
        /// <param name = "strGlobalDetectionInkSpotRef">The value of the GlobalDetectionInkSpotRef property.</param>
        /// <param name = "dInterferingEdgeZ">The value of the InterferingEdgeZ property.</param>
        /// <param name = "bUseExtendedFiducialSet">The value of the UseExtendedFiducialSet property.</param>
        /// <param name = "objSupportPinList">The value of the SupportPinList property.</param>
        /// <param name = "bWarpageMode">The value of the WarpageMode property.</param>
        /// <param name = "dWarpageMaximum">The value of the WarpageMaximum property.</param>
        /// <param name = "bComponentShortageTracking">The value of the ComponentShortageTracking property.</param>
        /// <param name = "bBoardGrouping">The value of the BoardGrouping property.</param>
        /// <param name = "strProductGroupName">The value of the ProductGroupName property.</param>
        /// <param name = "strGroupGuid">The value of the GroupGuid property.</param>
        /// <param name = "objCorrectionMethod">The value of the CorrectionMethod property.</param>
        /// <param name = "objProductionSequence">The value of the ProductionSequence property.</param>
        /// <param name = "bCountAsAssembledPCB">The value of the CountAsAssembledPCB property.</param>
        /// <param name = "objBoardWeightClass">The value of the BoardWeightClass property.</param>
        /// <param name = "nFiducialMeasurementExpirationTime">The value of the FiducialMeasurementExpirationTime property.</param>
        /// <param name = "bBarcodeLocatedOnTheOtherSide">The value of the BarcodeLocatedOnTheOtherSide property.</param>
        /// <param name = "strName">The value of the Name property.</param>
        /// <param name = "objPlacementList">Reference to an object of PlacementList class.</param>
        /// <param name = "session">This object will control which remote adapter will get the create request.</param>
        /// <returns>A new instance of BoardSide, configured with the supplied initial properties.</returns>
        public BoardSide(Double? dOffsetZeroPointX, Double? dOffsetZeroPointY, Boolean? bOmit, System.Drawing.Color? objColor, ProxyBizTypes.CoordSys? objCoordSys, Double? dStandoff, Double? dPrintFrontLimit, Double? dPrintRearLimit, String strGlobalInkSpotRef, Boolean? bTransparent, ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation, String strGlobalDetectionInkSpotRef, Double? dInterferingEdgeZ, Boolean? bUseExtendedFiducialSet, SupportPinList objSupportPinList, Boolean? bWarpageMode, Double? dWarpageMaximum, Boolean? bComponentShortageTracking, Boolean? bBoardGrouping, String strProductGroupName, String strGroupGuid, ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod, ProxyBizTypes.BoardSideProductionSequence? objProductionSequence, Boolean? bCountAsAssembledPCB, ProxyBizTypes.BoardWeightClass? objBoardWeightClass, Int32? nFiducialMeasurementExpirationTime, Boolean? bBarcodeLocatedOnTheOtherSide, String strName, ProxyBiz.PlacementList objPlacementList, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // The guard skips the logging call when debug output is off. The message lists the
            // argument names only, not their values, so it shows which overload ran but not with
            // what input.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardSide(dOffsetZeroPointX,dOffsetZeroPointY,bOmit,objColor,(DataContractBizTypes." +
                "CoordSys)(int)objCoordSys,dStandoff,dPrintFrontLimit,dPrintRearLimit,strGlobalInkSpotRef,bTransparent,(DataContractBizTypes." +
                "BoardOrientation)(int)objDefaultBoardOrientation,strGlobalDetectionInkSpotRef,dInterferingEdgeZ,bUseExtendedF" +
                "iducialSet,objSupportPinList==null?0:objSupportPinList.OID,bWarpageMode,dWarpageMaximum,bComponentShortageTra" +
                "cking,bBoardGrouping,strProductGroupName,strGroupGuid,(DataContractBizTypes.PositionCorrectionMethod)(int)objC" +
                "orrectionMethod,(DataContractBizTypes.BoardSideProductionSequence)(int)objProductionSequence,bCountAsAssembled" +
                "PCB,(DataContractBizTypes.BoardWeightClass)(int)objBoardWeightClass,nFiducialMeasurementExpirationTime,bBarco" +
                "deLocatedOnTheOtherSide,strName,objPlacementList==null?0:objPlacementList.OID)");
            }

            // The whole create, including every retry, runs inside one transaction scope. If an
            // exception is rethrown from the loop, the using block disposes the scope before
            // Commit is reached.
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                // The retry counter is passed by reference to the ReliableChannelHelper calls
                // below. Those calls, not this loop, decide how far each failure or liveness check
                // advances it.
                int retry = 0;
                // The bound is re-tested after every continue. Once retry reaches
                // MaxNumberOfRetryAttempts, the loop ends without another create attempt.
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The create call is not made while the session marks the service as not
                        // alive. During session initialization this check is skipped, so the
                        // create is attempted even before liveness has been confirmed.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            // ForceCheckAlive gets retry by reference and can advance it. The
                            // continue then goes back to the loop bound instead of falling through
                            // to the create call.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // A fresh data contract object is built on every attempt. Nothing from a
                        // failed attempt carries over into the next request.
                        var newObj = new DataContractBizObj.BoardSide();

						// Every nullable argument follows one rule: null means "not set". The
						// matching contract property is then left at whatever the data contract
						// object holds after construction, so the service receives that value and
						// not a value chosen here.
						if (dOffsetZeroPointX.HasValue)
						{
							newObj.OffsetZeroPointX = dOffsetZeroPointX.Value;
						}

						if (dOffsetZeroPointY.HasValue)
						{
							newObj.OffsetZeroPointY = dOffsetZeroPointY.Value;
						}

						if (bOmit.HasValue)
						{
							newObj.Omit = bOmit.Value;
						}

						if (objColor.HasValue)
						{
							newObj.Color = objColor.Value;
						}

						if (objCoordSys.HasValue)
						{
							// Enum arguments are sent as their integer value through the _Int
							// properties. The numeric values of the proxy enums must therefore
							// line up with those the service expects, or a setting arrives as a
							// different member.
							newObj.CoordSys_Int = (int) objCoordSys.Value;
						}

						if (dStandoff.HasValue)
						{
							newObj.Standoff = dStandoff.Value;
						}

						if (dPrintFrontLimit.HasValue)
						{
							newObj.PrintFrontLimit = dPrintFrontLimit.Value;
						}

						if (dPrintRearLimit.HasValue)
						{
							newObj.PrintRearLimit = dPrintRearLimit.Value;
						}

						// For string arguments only null counts as "not set". An empty string is a
						// value and is sent as one.
						if (strGlobalInkSpotRef != null)
						{
							newObj.GlobalInkSpotRef = strGlobalInkSpotRef;
						}

						if (bTransparent.HasValue)
						{
							newObj.Transparent = bTransparent.Value;
						}

						if (objDefaultBoardOrientation.HasValue)
						{
							newObj.DefaultBoardOrientation_Int = (int) objDefaultBoardOrientation.Value;
						}

						if (strGlobalDetectionInkSpotRef != null)
						{
							newObj.GlobalDetectionInkSpotRef = strGlobalDetectionInkSpotRef;
						}

						if (dInterferingEdgeZ.HasValue)
						{
							newObj.InterferingEdgeZ = dInterferingEdgeZ.Value;
						}

						if (bUseExtendedFiducialSet.HasValue)
						{
							newObj.UseExtendedFiducialSet = bUseExtendedFiducialSet.Value;
						}

						// Related objects are sent by their OID, not as objects. A null list
						// leaves the contract's reference unset.
						if (objSupportPinList != null)
						{
							newObj.SupportPinList = objSupportPinList.OID;
						}

						if (bWarpageMode.HasValue)
						{
							newObj.WarpageMode = bWarpageMode.Value;
						}

						if (dWarpageMaximum.HasValue)
						{
							newObj.WarpageMaximum = dWarpageMaximum.Value;
						}

						if (bComponentShortageTracking.HasValue)
						{
							newObj.ComponentShortageTracking = bComponentShortageTracking.Value;
						}

						if (bBoardGrouping.HasValue)
						{
							newObj.BoardGrouping = bBoardGrouping.Value;
						}

						if (strProductGroupName != null)
						{
							newObj.ProductGroupName = strProductGroupName;
						}

						if (strGroupGuid != null)
						{
							newObj.GroupGuid = strGroupGuid;
						}

						if (objCorrectionMethod.HasValue)
						{
							newObj.CorrectionMethod_Int = (int) objCorrectionMethod.Value;
						}

						if (objProductionSequence.HasValue)
						{
							newObj.ProductionSequence_Int = (int) objProductionSequence.Value;
						}

						if (bCountAsAssembledPCB.HasValue)
						{
							newObj.CountAsAssembledPCB = bCountAsAssembledPCB.Value;
						}

						if (objBoardWeightClass.HasValue)
						{
							newObj.BoardWeightClass_Int = (int) objBoardWeightClass.Value;
						}

						if (nFiducialMeasurementExpirationTime.HasValue)
						{
							newObj.FiducialMeasurementExpirationTime = nFiducialMeasurementExpirationTime.Value;
						}

						if (bBarcodeLocatedOnTheOtherSide.HasValue)
						{
							newObj.BarcodeLocatedOnTheOtherSide = bBarcodeLocatedOnTheOtherSide.Value;
						}

						if (strName != null)
						{
							newObj.Name = strName;
						}

						if (objPlacementList != null)
						{
							newObj.PlacementList = objPlacementList.OID;
						}

                        // LoadData fills this proxy from whatever the service returns for the
                        // created object. The proxy's state therefore reflects the server's
                        // result, not the arguments passed in.
                        LoadData(GetChannel().CreateWithInitialData(newObj));
                        // Marking the service alive only after a successful create means later
                        // calls skip the liveness check above until something marks the service as
                        // not alive again.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        // CommunicationException must stay ahead of the general Exception catch,
                        // or communication failures would be logged and rethrown instead of
                        // retried.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        // SocketException is not a CommunicationException, so it needs its own
                        // catch to take the same retry path.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                        continue;
                    }
                    catch (Exception e)
                    {
                        // Every exception other than the two communication types ends the attempt
                        // at once, with no retry. The message gives the full signature, including
                        // session, so this overload can be told apart from the one without a
                        // session.
                        Logger.DoLog("BoardSide(" +
					                 "double? dOffsetZeroPointX," +
					                 "double? dOffsetZeroPointY," +
					                 "bool? bOmit," +
					                 "System.Drawing.Color? objColor," +
					                 "ProxyBizTypes.CoordSys? objCoordSys," +
					                 "double? dStandoff," +
					                 "double? dPrintFrontLimit," +
					                 "double? dPrintRearLimit," +
					                 "string strGlobalInkSpotRef," +
					                 "bool? bTransparent," +
					                 "ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation," +
					                 "string strGlobalDetectionInkSpotRef," +
					                 "double? dInterferingEdgeZ," +
					                 "bool? bUseExtendedFiducialSet," +
					                 "ProxyBiz.SupportPinList objSupportPinList," +
					                 "bool? bWarpageMode," +
					                 "double? dWarpageMaximum," +
					                 "bool? bComponentShortageTracking," +
					                 "bool? bBoardGrouping," +
					                 "string strProductGroupName," +
					                 "string strGroupGuid," +
					                 "ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod," +
					                 "ProxyBizTypes.BoardSideProductionSequence? objProductionSequence," +
					                 "bool? bCountAsAssembledPCB," +
					                 "ProxyBizTypes.BoardWeightClass? objBoardWeightClass," +
					                 "int? nFiducialMeasurementExpirationTime," +
					                 "bool? bBarcodeLocatedOnTheOtherSide," +
					                 "string strName," +
					                 "ProxyBiz.PlacementList objPlacementList, ProxyArch.Session session): Got exception!",
					                 Logger.LogLevel.Error, e);

                        // The bare throw rethrows the original exception with its stack trace
                        // intact.
                        throw;
                    }
                }
                // Commit is reached only by leaving the loop, through the break after a successful
                // create or once the retry bound is met.
                scope.Commit();
            }
        }

        /// <summary>Initializes a new instance of BoardSide.</summary>
        /// <param name = "dOffsetZeroPointX">The value of the OffsetZeroPointX property.</param>
        /// <param name = "dOffsetZeroPointY">The value of the OffsetZeroPointY property.</param>
        /// <param name = "bOmit">The value of the Omit property.</param>
        /// <param name = "objColor">The value of the Color property.</param>
        /// <param name = "objCoordSys">The value of the CoordSys property.</param>
        /// <param name = "dStandoff">The value of the Standoff property.</param>
        /// <param name = "dPrintFrontLimit">The value of the PrintFrontLimit property.</param>
        /// <param name = "dPrintRearLimit">The value of the PrintRearLimit property.</param>
        /// <param name = "strGlobalInkSpotRef">The value of the GlobalInkSpotRef property.</param>
        /// <param name = "bTransparent">The value of the Transparent property.</param>
        /// <param name = "objDefaultBoardOrientation">The value of the DefaultBoardOrientation property.</param>
        /// <param name = "strGlobalDetectionInkSpotRef">The value of the GlobalDetectionInkSpotRef property.</param>
        /// <param name = "dInterferingEdgeZ">The value of the InterferingEdgeZ property.</param>
        /// <param name = "bUseExtendedFiducialSet">The value of the UseExtendedFiducialSet property.</param>
        /// <param name = "objSupportPinList">The value of the SupportPinList property.</param>
        /// <param name = "bWarpageMode">The value of the WarpageMode property.</param>
        /// <param name = "dWarpageMaximum">The value of the WarpageMaximum property.</param>
        /// <param name = "bComponentShortageTracking">The value of the ComponentShortageTracking property.</param>
        /// <param name = "bBoardGrouping">The value of the BoardGrouping property.</param>
        /// <param name = "strProductGroupName">The value of the ProductGroupName property.</param>
        /// <param name = "strGroupGuid">The value of the GroupGuid property.</param>
        /// <param name = "objCorrectionMethod">The value of the CorrectionMethod property.</param>
        /// <param name = "objProductionSequence">The value of the ProductionSequence property.</param>
        /// <param name = "bCountAsAssembledPCB">The value of the CountAsAssembledPCB property.</param>
        /// <param name = "objBoardWeightClass">The value of the BoardWeightClass property.</param>
        /// <param name = "nFiducialMeasurementExpirationTime">The value of the FiducialMeasurementExpirationTime property.</param>
        /// <param name = "bBarcodeLocatedOnTheOtherSide">The value of the BarcodeLocatedOnTheOtherSide property.</param>
        /// <param name = "strName">The value of the Name property.</param>
        /// <param name = "objPlacementList">Reference to an object of PlacementList class.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardSide(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardSide(Double? dOffsetZeroPointX, Double? dOffsetZeroPointY, Boolean? bOmit, System.Drawing.Color? objColor, ProxyBizTypes.CoordSys? objCoordSys, Double? dStandoff, Double? dPrintFrontLimit, Double? dPrintRearLimit, String strGlobalInkSpotRef, Boolean? bTransparent, ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation, String strGlobalDetectionInkSpotRef, Double? dInterferingEdgeZ, Boolean? bUseExtendedFiducialSet, SupportPinList objSupportPinList, Boolean? bWarpageMode, Double? dWarpageMaximum, Boolean? bComponentShortageTracking, Boolean? bBoardGrouping, String strProductGroupName, String strGroupGuid, ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod, ProxyBizTypes.BoardSideProductionSequence? objProductionSequence, Boolean? bCountAsAssembledPCB, ProxyBizTypes.BoardWeightClass? objBoardWeightClass, Int32? nFiducialMeasurementExpirationTime, Boolean? bBarcodeLocatedOnTheOtherSide, String strName, PlacementList objPlacementList)
        {
            // This overload chains no session to the base class. SessionInstance, used throughout
            // the body, is whatever the base class's parameterless constructor provides; the
            // Obsolete message limits this overload to a single adapter.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardSide(dOffsetZeroPointX,dOffsetZeroPointY,bOmit,objColor,(DataContractBizTypes." +
                "CoordSys)(int)objCoordSys,dStandoff,dPrintFrontLimit,dPrintRearLimit,strGlobalInkSpotRef,bTransparent,(DataContractBizTypes." +
                "BoardOrientation)(int)objDefaultBoardOrientation,strGlobalDetectionInkSpotRef,dInterferingEdgeZ,bUseExtendedF" +
                "iducialSet,objSupportPinList==null?0:objSupportPinList.OID,bWarpageMode,dWarpageMaximum,bComponentShortageTra" +
                "cking,bBoardGrouping,strProductGroupName,strGroupGuid,(DataContractBizTypes.PositionCorrectionMethod)(int)objC" +
                "orrectionMethod,(DataContractBizTypes.BoardSideProductionSequence)(int)objProductionSequence,bCountAsAssembled" +
                "PCB,(DataContractBizTypes.BoardWeightClass)(int)objBoardWeightClass,nFiducialMeasurementExpirationTime,bBarco" +
                "deLocatedOnTheOtherSide,strName,objPlacementList==null?0:objPlacementList.OID)");
            }

            // The scope, retry loop and argument handling match the session overload above. A
            // change to one body has to be repeated in the other.
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // As above, the create is held back while the service is marked not alive,
                        // unless the session is still initializing.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // A new data contract object is built per attempt. Null arguments leave
                        // its properties at their construction values, and empty strings are sent
                        // as given.
                        var newObj = new DataContractBizObj.BoardSide();

						if (dOffsetZeroPointX.HasValue)
						{
							newObj.OffsetZeroPointX = dOffsetZeroPointX.Value;
						}

						if (dOffsetZeroPointY.HasValue)
						{
							newObj.OffsetZeroPointY = dOffsetZeroPointY.Value;
						}

						if (bOmit.HasValue)
						{
							newObj.Omit = bOmit.Value;
						}

						if (objColor.HasValue)
						{
							newObj.Color = objColor.Value;
						}

						if (objCoordSys.HasValue)
						{
							newObj.CoordSys_Int = (int) objCoordSys.Value;
						}

						if (dStandoff.HasValue)
						{
							newObj.Standoff = dStandoff.Value;
						}

						if (dPrintFrontLimit.HasValue)
						{
							newObj.PrintFrontLimit = dPrintFrontLimit.Value;
						}

						if (dPrintRearLimit.HasValue)
						{
							newObj.PrintRearLimit = dPrintRearLimit.Value;
						}

						if (strGlobalInkSpotRef != null)
						{
							newObj.GlobalInkSpotRef = strGlobalInkSpotRef;
						}

						if (bTransparent.HasValue)
						{
							newObj.Transparent = bTransparent.Value;
						}

						if (objDefaultBoardOrientation.HasValue)
						{
							newObj.DefaultBoardOrientation_Int = (int) objDefaultBoardOrientation.Value;
						}

						if (strGlobalDetectionInkSpotRef != null)
						{
							newObj.GlobalDetectionInkSpotRef = strGlobalDetectionInkSpotRef;
						}

						if (dInterferingEdgeZ.HasValue)
						{
							newObj.InterferingEdgeZ = dInterferingEdgeZ.Value;
						}

						if (bUseExtendedFiducialSet.HasValue)
						{
							newObj.UseExtendedFiducialSet = bUseExtendedFiducialSet.Value;
						}

						if (objSupportPinList != null)
						{
							newObj.SupportPinList = objSupportPinList.OID;
						}

						if (bWarpageMode.HasValue)
						{
							newObj.WarpageMode = bWarpageMode.Value;
						}

						if (dWarpageMaximum.HasValue)
						{
							newObj.WarpageMaximum = dWarpageMaximum.Value;
						}

						if (bComponentShortageTracking.HasValue)
						{
							newObj.ComponentShortageTracking = bComponentShortageTracking.Value;
						}

						if (bBoardGrouping.HasValue)
						{
							newObj.BoardGrouping = bBoardGrouping.Value;
						}

						if (strProductGroupName != null)
						{
							newObj.ProductGroupName = strProductGroupName;
						}

						if (strGroupGuid != null)
						{
							newObj.GroupGuid = strGroupGuid;
						}

						if (objCorrectionMethod.HasValue)
						{
							newObj.CorrectionMethod_Int = (int) objCorrectionMethod.Value;
						}

						if (objProductionSequence.HasValue)
						{
							newObj.ProductionSequence_Int = (int) objProductionSequence.Value;
						}

						if (bCountAsAssembledPCB.HasValue)
						{
							newObj.CountAsAssembledPCB = bCountAsAssembledPCB.Value;
						}

						if (objBoardWeightClass.HasValue)
						{
							newObj.BoardWeightClass_Int = (int) objBoardWeightClass.Value;
						}

						if (nFiducialMeasurementExpirationTime.HasValue)
						{
							newObj.FiducialMeasurementExpirationTime = nFiducialMeasurementExpirationTime.Value;
						}

						if (bBarcodeLocatedOnTheOtherSide.HasValue)
						{
							newObj.BarcodeLocatedOnTheOtherSide = bBarcodeLocatedOnTheOtherSide.Value;
						}

						if (strName != null)
						{
							newObj.Name = strName;
						}

						if (objPlacementList != null)
						{
							newObj.PlacementList = objPlacementList.OID;
						}

                        // On success the proxy loads the service's returned object, the service is
                        // marked alive, and the loop ends.
                        LoadData(GetChannel().CreateWithInitialData(newObj));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        // Communication failures go back through the loop bound via the helper.
                        // Only exceptions of other types escape the loop.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                        continue;
                    }
                    catch (Exception e)
                    {
                        // This message leaves out the session parameter. That is how a log entry
                        // from this overload can be told apart from one logged by the session
                        // overload.
                        Logger.DoLog("BoardSide(" +
					                 "double? dOffsetZeroPointX," +
					                 "double? dOffsetZeroPointY," +
					                 "bool? bOmit," +
					                 "System.Drawing.Color? objColor," +
					                 "ProxyBizTypes.CoordSys? objCoordSys," +
					                 "double? dStandoff," +
					                 "double? dPrintFrontLimit," +
					                 "double? dPrintRearLimit," +
					                 "string strGlobalInkSpotRef," +
					                 "bool? bTransparent," +
					                 "ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation," +
					                 "string strGlobalDetectionInkSpotRef," +
					                 "double? dInterferingEdgeZ," +
					                 "bool? bUseExtendedFiducialSet," +
					                 "ProxyBiz.SupportPinList objSupportPinList," +
					                 "bool? bWarpageMode," +
					                 "double? dWarpageMaximum," +
					                 "bool? bComponentShortageTracking," +
					                 "bool? bBoardGrouping," +
					                 "string strProductGroupName," +
					                 "string strGroupGuid," +
					                 "ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod," +
					                 "ProxyBizTypes.BoardSideProductionSequence? objProductionSequence," +
					                 "bool? bCountAsAssembledPCB," +
					                 "ProxyBizTypes.BoardWeightClass? objBoardWeightClass," +
					                 "int? nFiducialMeasurementExpirationTime," +
					                 "bool? bBarcodeLocatedOnTheOtherSide," +
					                 "string strName," +
					                 "ProxyBiz.PlacementList objPlacementList): Got exception!",
					                 Logger.LogLevel.Error, e);

                        // The original exception is rethrown unchanged, and the scope is disposed
                        // without Commit.
                        throw;
                    }
                }
                // Reached only by leaving the retry loop, never after an exception has been
                // rethrown.
                scope.Commit();
            }
        }

        /// <summary>This method is deprecated. It is being preserved for backwards compatibility.</summary>
        [Obsolete]
        public BoardSide(Double? dOffsetZeroPointX, Double? dOffsetZeroPointY, Boolean? bOmit, PlacementList objPlacementList, System.Drawing.Color? objColor, ProxyBizTypes.CoordSys? objCoordSys, Double? dStandoff, Double? dPrintFrontLimit, Double? dPrintRearLimit, String strGlobalInkSpotRef, Boolean? bTransparent, ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation, String strGlobalDetectionInkSpotRef, Double? dInterferingEdgeZ, String strGlobalBarcodeFiducialRef, Boolean? bUseExtendedFiducialSet, String strName)
            : this(dOffsetZeroPointX, dOffsetZeroPointY, bOmit, objColor, objCoordSys, dStandoff, dPrintFrontLimit, dPrintRearLimit, strGlobalInkSpotRef, bTransparent, objDefaultBoardOrientation, strGlobalDetectionInkSpotRef, dInterferingEdgeZ, bUseExtendedFiducialSet, (SupportPinList)null, null, null, null, null, null, null, null, null, null, null, null, null, strName, objPlacementList)
        {
        }

        #endregion Constructor
    }
}
