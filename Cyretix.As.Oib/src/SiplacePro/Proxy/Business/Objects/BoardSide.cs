using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ContractsData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using SystemDiagDebug = System.Diagnostics.Debug;
using System;
using System.Net.Sockets;
using System.ServiceModel;
using System.Drawing;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable()]
    public sealed partial class BoardSide : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region "fields"
        /// <summary>
        /// Local defaults apply until LoadData overwrites them with server data.
        /// </summary>
        private double _fieldOffsetZeroPointX = 0;
        private double _fieldOffsetZeroPointY = 0;
        private bool _fieldOmit = false;
        private System.Drawing.Color _fieldColor;
        /// <summary>
        /// The coordinate system defaults to Right0 until loaded.
        /// </summary>
        private ProxyBizTypes.CoordSys _fieldCoordSys = ProxyBizTypes.CoordSys.Right0;
        /// <summary>
        /// The local default standoff is 0.25.
        /// </summary>
        private double _fieldStandoff = 0.25;
        private FiducialList _fieldBarcodeFiducialList = null;
        private FiducialList _fieldFiducialList = null;
        private double _fieldPrintFrontLimit;
        private double _fieldPrintRearLimit;
        /// <summary>
        /// Reference strings start as empty rather than null.
        /// </summary>
        private string _fieldGlobalInkSpotRef = "";
        private FiducialList _fieldInkSpotList = null;
        private bool _fieldTransparent = false;
        private ProxyBizTypes.BoardOrientation _fieldDefaultBoardOrientation;
        private string _fieldGlobalDetectionInkSpotRef = "";
        private double _fieldInterferingEdgeZ;
        private string _fieldGlobalBarcodeFiducialRef = "";
        private BoardDIB _fieldBoardDIB = null;
        private GerberData _fieldGerberData = null;
        /// <summary>
        /// Collections and child objects start as null until data is loaded.
        /// </summary>
        private DictionaryProxy<string, PanelMatrix> _fieldChildPanels = null;
        private bool _fieldUseExtendedFiducialSet = false;
        private SupportPinList _fieldSupportPinList = null;
        /// <summary>
        /// This readonly Coupler is created once per instance and pairs with _fieldSupportPinList.
        /// </summary>
        private readonly Coupler _fieldSupportPinListId = new Coupler();
        private bool _fieldUseCustomWarpage = false;
        /// <summary>
        /// The local default for the warpage maximum is 2.
        /// </summary>
        private double _fieldWarpageMaximum = 2d;
        private bool _fieldComponentShortageTracking = false;
        private bool _fieldBoardGrouping = false;
        private string _fieldProductGroupName = "";
        private string _fieldGroupGuid = "";
        private ProxyBizTypes.PositionCorrectionMethod _fieldCorrectionMethod;
        private ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode _fieldDualGantryAlignmentPositionCorrectionMode = ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode.Default;
        private ListProxy<ProcessAttribute> _fieldProcessAttributes = null;
        private ProxyBizTypes.BoardSideProductionSequence _fieldProductionSequence;
        private bool _fieldCountAsAssembledPCB = false;
        private ProxyBizTypes.BoardWeightClass _fieldBoardWeightClass;
        private int _fieldFiducialMeasurementExpirationTime = 0;
        private bool _fieldBarcodeLocatedOnTheOtherSide = false;
        private ListProxy<Barcode> _fieldBarcodes = null;
        private FiducialList _fieldHeightMeasurementPoints = null;
        private bool _fieldEnforceMeasureOfHeightMeasurementPoints = false;
        private ListProxy<VacuumToolSettings> _fieldVacuumToolList = null;
        private bool _fieldUseCustomVacuumToolingDelayTime = false;
        /// <summary>
        /// The custom vacuum tooling delay defaults to 8. Whether it is used is controlled by
        /// _fieldUseCustomVacuumToolingDelayTime, which defaults to false.
        /// </summary>
        private int _fieldCustomVacuumToolingDelayTime = 8;
        private ConveyorSupportToolType _fieldConveyorSupportTool = null;
        /// <summary>
        /// This readonly Coupler pairs with _fieldConveyorSupportTool.
        /// </summary>
        private readonly Coupler _fieldConveyorSupportToolId = new Coupler();
        /// <summary>
        /// The conveyor support tool mode defaults to 1.
        /// </summary>
        private int _fieldConveyorSupportToolMode = 1;
        private PrecedenceCalculationParameters _fieldPrecedenceCalculationParameters = null;
        private ListProxy<BoardHole> _fieldBoardHoles = null;
        private string _fieldName = "";
        private PlacementList _fieldPlacementList = null;
        /// <summary>
        /// This readonly Coupler pairs with _fieldPlacementList.
        /// </summary>
        private readonly Coupler _fieldPlacementListId = new Coupler();
        #endregion

        #region "ctor"
        
        #region "Overloaded Constructors"
        /// <summary>
        /// Overloaded constructor that takes a variable number of inputs
        /// </summary>
        /// <param name="dOffsetZeroPointX">The NonNullable or Nullable&lt;double&gt; that represents the OffsetZeroPointXProperty for the new object</param>
        /// <param name="dOffsetZeroPointY">The NonNullable or Nullable&lt;double&gt; that represents the OffsetZeroPointYProperty for the new object</param>
        /// <param name="bOmit">The NonNullable or Nullable&lt;bool&gt; that represents the OmitProperty for the new object</param>
        /// <param name="objColor">The NonNullable or Nullable&lt;Color&gt; that represents the ColorProperty for the new object</param>
        /// <param name="objCoordSys">The NonNullable or Nullable&lt;DC.BoardSide.CoordSys&gt; that represents the CoordSysProperty for the new object</param>
        /// <param name="dStandoff">The NonNullable or Nullable&lt;double&gt; that represents the StandoffProperty for the new object</param>
        /// <param name="dPrintFrontLimit">The NonNullable or Nullable&lt;double&gt; that represents the PrintFrontLimitProperty for the new object</param>
        /// <param name="dPrintRearLimit">The NonNullable or Nullable&lt;double&gt; that represents the PrintRearLimitProperty for the new object</param>
        /// <param name="strGlobalInkSpotRef">The string that represents the GlobalInkSpotRefProperty for the new object</param>
        /// <param name="bTransparent">The NonNullable or Nullable&lt;bool&gt; that represents the TransparentProperty for the new object</param>
        /// <param name="objDefaultBoardOrientation">The NonNullable or Nullable&lt;DC.BoardSide.BoardOrientation&gt; that represents the DefaultBoardOrientationProperty for the new object</param>
        /// <param name="strGlobalDetectionInkSpotRef">The string that represents the GlobalDetectionInkSpotRefProperty for the new object</param>
        /// <param name="dInterferingEdgeZ">The NonNullable or Nullable&lt;double&gt; that represents the InterferingEdgeZProperty for the new object</param>
        /// <param name="bUseExtendedFiducialSet">The NonNullable or Nullable&lt;bool&gt; that represents the UseExtendedFiducialSetProperty for the new object</param>
        /// <param name="objSupportPinList">The Nullable&lt;DC.BoardSide.SupportPinList&gt; that represents the SupportPinListProperty for the new object</param>
        /// <param name="bWarpageMode">The NonNullable or Nullable&lt;bool&gt; that represents the WarpageModeProperty for the new object</param>
        /// <param name="dWarpageMaximum">The NonNullable or Nullable&lt;double&gt; that represents the WarpageMaximumProperty for the new object</param>
        /// <param name="bComponentShortageTracking">The NonNullable or Nullable&lt;bool&gt; that represents the ComponentShortageTrackingProperty for the new object</param>
        /// <param name="bBoardGrouping">The NonNullable or Nullable&lt;bool&gt; that represents the BoardGroupingProperty for the new object</param>
        /// <param name="strProductGroupName">The string that represents the ProductGroupNameProperty for the new object</param>
        /// <param name="strGroupGuid">The string that represents the GroupGuidProperty for the new object</param>
        /// <param name="objCorrectionMethod">The NonNullable or Nullable&lt;DC.BoardSide.PositionCorrectionMethod&gt; that represents the CorrectionMethodProperty for the new object</param>
        /// <param name="objProductionSequence">The NonNullable or Nullable&lt;DC.BoardSide.BoardSideProductionSequence&gt; that represents the ProductionSequenceProperty for the new object</param>
        /// <param name="bCountAsAssembledPCB">The NonNullable or Nullable&lt;bool&gt; that represents the CountAsAssembledPCBProperty for the new object</param>
        /// <param name="objBoardWeightClass">The NonNullable or Nullable&lt;DC.BoardSide.BoardWeightClass&gt; that represents the BoardWeightClassProperty for the new object</param>
        /// <param name="nFiducialMeasurementExpirationTime">The NonNullable or Nullable&lt;int&gt; that represents the FiducialMeasurementExpirationTimeProperty for the new object</param>
        /// <param name="bBarcodeLocatedOnTheOtherSide">The NonNullable or Nullable&lt;bool&gt; that represents the BarcodeLocatedOnTheOtherSideProperty for the new object</param>
        /// <param name="strName">The string that represents the NameProperty for the new object</param>
        /// <param name="objPlacementList">The Nullable&lt;DC.BoardSide.PlacementList&gt; that represents the PlacementListProperty for the new object</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardSide(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardSide(double? dOffsetZeroPointX, double? dOffsetZeroPointY, bool? bOmit, Color? objColor, ProxyBizTypes.CoordSys? objCoordSys, double? dStandoff, double? dPrintFrontLimit, double? dPrintRearLimit, string strGlobalInkSpotRef, bool? bTransparent, ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation, string strGlobalDetectionInkSpotRef, double? dInterferingEdgeZ, bool? bUseExtendedFiducialSet, SupportPinList objSupportPinList, bool? bWarpageMode, double? dWarpageMaximum, bool? bComponentShortageTracking, bool? bBoardGrouping, string strProductGroupName, string strGroupGuid, ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod, ProxyBizTypes.BoardSideProductionSequence? objProductionSequence, bool? bCountAsAssembledPCB, ProxyBizTypes.BoardWeightClass? objBoardWeightClass, int? nFiducialMeasurementExpirationTime, bool? bBarcodeLocatedOnTheOtherSide, string strName, PlacementList objPlacementList)
        {
            // The debug entry line is built only when debug logging is on, so the long
            // concatenation costs nothing otherwise.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting BoardSide(" + "dOffsetZeroPointX" + "," + "dOffsetZeroPointY" + "," + "bOmit" + "," + "objColor" + "," + "(DataContractBizTypes.CoordSys)(int)objCoordSys" + "," + "dStandoff" + "," + "dPrintFrontLimit" + "," + "dPrintRearLimit" + "," + "strGlobalInkSpotRef" + "," + "bTransparent" + "," + "(DataContractBizTypes.BoardOrientation)(int)objDefaultBoardOrientation" + "," + "strGlobalDetectionInkSpotRef" + "," + "dInterferingEdgeZ" + "," + "bUseExtendedFiducialSet" + "," + "objSupportPinList==null?0:objSupportPinList.OID" + "," + "bWarpageMode" + "," + "dWarpageMaximum" + "," + "bComponentShortageTracking" + "," + "bBoardGrouping" + "," + "strProductGroupName" + "," + "strGroupGuid" + "," + "(DataContractBizTypes.PositionCorrectionMethod)(int)objCorrectionMethod" + "," + "(DataContractBizTypes.BoardSideProductionSequence)(int)objProductionSequence" + "," + "bCountAsAssembledPCB" + "," + "(DataContractBizTypes.BoardWeightClass)(int)objBoardWeightClass" + "," + "nFiducialMeasurementExpirationTime" + "," + "bBarcodeLocatedOnTheOtherSide" + "," + "strName" + "," + "objPlacementList==null?0:objPlacementList.OID" + ")");
            // The create call runs inside a transaction scope on the session. It is committed only
            // when control reaches the end of the block.
            using (TransactionScope newTransaction = new TransactionScope(SessionInstance))
            {
                // The counter starts at zero for each construction. Retries made by one object do
                // not reduce the budget of another.
                int retry = 0;
                // Holding LockObject for the whole retry loop serializes this construction with
                // other work guarded by the same object, including the waits between retries.
                lock (LockObject)
                {
                    // The loop allows at most MaxNumberOfRetryAttempts passes. Only the retry
                    // helpers change the counter, which they receive by ref, so the loop ends
                    // either by the break after a successful create, by a rethrow, or when a
                    // helper has pushed the counter up to the limit.
                    while (retry < Convert.ToInt32(SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            // Nothing is sent while the session reports the service as down,
                            // unless the session is still initializing. During initialization the
                            // call goes out even though liveness has not been confirmed yet.
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                // The helper probes the service and may advance the retry counter.
                                // The continue then restarts the pass, so the data contract is
                                // rebuilt from the same arguments on every attempt.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                continue;
                            }
                            // A fresh contract on each attempt means every property left unset
                            // keeps the contract's own default. A null argument therefore means
                            // "let the server decide", not "clear the value".
                            ContractsData.BoardSide objProxyDataContract = new ContractsData.BoardSide();
                            // Each nullable argument is copied only when it has a value. For
                            // example, passing null for dStandoff sends no standoff, while passing
                            // 0.0 sends zero explicitly.
                            if (dOffsetZeroPointX.HasValue)
                                objProxyDataContract.OffsetZeroPointX = dOffsetZeroPointX.Value;
                            if (dOffsetZeroPointY.HasValue)
                                objProxyDataContract.OffsetZeroPointY = dOffsetZeroPointY.Value;
                            if (bOmit.HasValue)
                                objProxyDataContract.Omit = bOmit.Value;
                            if (objColor.HasValue)
                                objProxyDataContract.Color = objColor.Value;
                            // Enum values travel as their integer form in the *_Int members.
                            // Renumbering a ProxyBizTypes enum would change what the server
                            // receives.
                            if (objCoordSys.HasValue)
                                objProxyDataContract.CoordSys_Int = (int)objCoordSys;
                            if (dStandoff.HasValue)
                                objProxyDataContract.Standoff = dStandoff.Value;
                            if (dPrintFrontLimit.HasValue)
                                objProxyDataContract.PrintFrontLimit = dPrintFrontLimit.Value;
                            if (dPrintRearLimit.HasValue)
                                objProxyDataContract.PrintRearLimit = dPrintRearLimit.Value;
                            // For strings, only null is skipped. An empty string is a value and is
                            // sent as such.
                            if (strGlobalInkSpotRef != null)
                                objProxyDataContract.GlobalInkSpotRef = strGlobalInkSpotRef;
                            if (bTransparent.HasValue)
                                objProxyDataContract.Transparent = bTransparent.Value;
                            if (objDefaultBoardOrientation.HasValue)
                                objProxyDataContract.DefaultBoardOrientation_Int = (int)objDefaultBoardOrientation;
                            if (strGlobalDetectionInkSpotRef != null)
                                objProxyDataContract.GlobalDetectionInkSpotRef = strGlobalDetectionInkSpotRef;
                            if (dInterferingEdgeZ.HasValue)
                                objProxyDataContract.InterferingEdgeZ = dInterferingEdgeZ.Value;
                            if (bUseExtendedFiducialSet.HasValue)
                                objProxyDataContract.UseExtendedFiducialSet = bUseExtendedFiducialSet.Value;
                            // Referenced objects are sent by their long OID, not as full objects.
                            // The referenced list must already exist on the server.
                            if (objSupportPinList != null)
                                objProxyDataContract.SupportPinList_Long = objSupportPinList.OID_Long;
                            if (bWarpageMode.HasValue)
                                objProxyDataContract.WarpageMode = bWarpageMode.Value;
                            if (dWarpageMaximum.HasValue)
                                objProxyDataContract.WarpageMaximum = dWarpageMaximum.Value;
                            if (bComponentShortageTracking.HasValue)
                                objProxyDataContract.ComponentShortageTracking = bComponentShortageTracking.Value;
                            if (bBoardGrouping.HasValue)
                                objProxyDataContract.BoardGrouping = bBoardGrouping.Value;
                            if (strProductGroupName != null)
                                objProxyDataContract.ProductGroupName = strProductGroupName;
                            if (strGroupGuid != null)
                                objProxyDataContract.GroupGuid = strGroupGuid;
                            if (objCorrectionMethod.HasValue)
                                objProxyDataContract.CorrectionMethod_Int = (int)objCorrectionMethod;
                            if (objProductionSequence.HasValue)
                                objProxyDataContract.ProductionSequence_Int = (int)objProductionSequence;
                            if (bCountAsAssembledPCB.HasValue)
                                objProxyDataContract.CountAsAssembledPCB = bCountAsAssembledPCB.Value;
                            if (objBoardWeightClass.HasValue)
                                objProxyDataContract.BoardWeightClass_Int = (int)objBoardWeightClass;
                            if (nFiducialMeasurementExpirationTime.HasValue)
                                objProxyDataContract.FiducialMeasurementExpirationTime = nFiducialMeasurementExpirationTime.Value;
                            if (bBarcodeLocatedOnTheOtherSide.HasValue)
                                objProxyDataContract.BarcodeLocatedOnTheOtherSide = bBarcodeLocatedOnTheOtherSide.Value;
                            if (strName != null)
                                objProxyDataContract.Name = strName;
                            // A null placement list leaves the reference unset rather than sending
                            // an OID.
                            if (objPlacementList != null)
                                objProxyDataContract.PlacementList_Long = objPlacementList.OID_Long;
                            // Creating on the server and loading the reply are one step. The proxy
                            // state comes from what the server returns, not from the arguments, so
                            // server-side defaults and values the server changes show up in this
                            // object.
                            this.LoadData(this.GetChannel().CreateWithInitialData(objProxyDataContract));
                            // The flag is set only after a successful round trip, so later calls
                            // on the same session skip the liveness probe.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication faults are not rethrown here. The helper records the
                            // error and updates the retry counter, and the loop then tries again
                            // with a fresh data contract.
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            // Socket faults are retried the same way as communication faults.
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception, such as a fault raised by the server logic
                            // itself, is not retried. It is logged at error level and then
                            // propagated.
                            Logger.DoLog("BoardSide(double? dOffsetZeroPointX,double? dOffsetZeroPointY,bool? bOmit,System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dStandoff,double? dPrintFrontLimit,double? dPrintRearLimit,string strGlobalInkSpotRef,bool? bTransparent,ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation,string strGlobalDetectionInkSpotRef,double? dInterferingEdgeZ,bool? bUseExtendedFiducialSet,ProxyBiz.SupportPinList objSupportPinList,bool? bWarpageMode,double? dWarpageMaximum,bool? bComponentShortageTracking,bool? bBoardGrouping,string strProductGroupName,string strGroupGuid,ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod,ProxyBizTypes.BoardSideProductionSequence? objProductionSequence,bool? bCountAsAssembledPCB,ProxyBizTypes.BoardWeightClass? objBoardWeightClass,int? nFiducialMeasurementExpirationTime,bool? bBarcodeLocatedOnTheOtherSide,string strName,ProxyBiz.PlacementList objPlacementList): Got exception!", Logger.LogLevel.Error, ex);
                            // Rethrowing leaves the using block before Commit, so the transaction
                            // scope is disposed without being committed.
                            throw;
                        }
                    }
                }
                // The commit happens after the lock is released and after the retry loop ends.
                newTransaction.Commit();
            }
        }
        /// <summary>
        /// Overloaded constructor that takes a variable number of inputs
        /// </summary>
        /// <param name="dOffsetZeroPointX">The NonNullable or Nullable&lt;double&gt; that represents the OffsetZeroPointXProperty for the new object</param>
        /// <param name="dOffsetZeroPointY">The NonNullable or Nullable&lt;double&gt; that represents the OffsetZeroPointYProperty for the new object</param>
        /// <param name="bOmit">The NonNullable or Nullable&lt;bool&gt; that represents the OmitProperty for the new object</param>
        /// <param name="objColor">The NonNullable or Nullable&lt;Color&gt; that represents the ColorProperty for the new object</param>
        /// <param name="objCoordSys">The NonNullable or Nullable&lt;DC.BoardSide.CoordSys&gt; that represents the CoordSysProperty for the new object</param>
        /// <param name="dStandoff">The NonNullable or Nullable&lt;double&gt; that represents the StandoffProperty for the new object</param>
        /// <param name="dPrintFrontLimit">The NonNullable or Nullable&lt;double&gt; that represents the PrintFrontLimitProperty for the new object</param>
        /// <param name="dPrintRearLimit">The NonNullable or Nullable&lt;double&gt; that represents the PrintRearLimitProperty for the new object</param>
        /// <param name="strGlobalInkSpotRef">The string that represents the GlobalInkSpotRefProperty for the new object</param>
        /// <param name="bTransparent">The NonNullable or Nullable&lt;bool&gt; that represents the TransparentProperty for the new object</param>
        /// <param name="objDefaultBoardOrientation">The NonNullable or Nullable&lt;DC.BoardSide.BoardOrientation&gt; that represents the DefaultBoardOrientationProperty for the new object</param>
        /// <param name="strGlobalDetectionInkSpotRef">The string that represents the GlobalDetectionInkSpotRefProperty for the new object</param>
        /// <param name="dInterferingEdgeZ">The NonNullable or Nullable&lt;double&gt; that represents the InterferingEdgeZProperty for the new object</param>
        /// <param name="bUseExtendedFiducialSet">The NonNullable or Nullable&lt;bool&gt; that represents the UseExtendedFiducialSetProperty for the new object</param>
        /// <param name="objSupportPinList">The Nullable&lt;DC.BoardSide.SupportPinList&gt; that represents the SupportPinListProperty for the new object</param>
        /// <param name="bWarpageMode">The NonNullable or Nullable&lt;bool&gt; that represents the WarpageModeProperty for the new object</param>
        /// <param name="dWarpageMaximum">The NonNullable or Nullable&lt;double&gt; that represents the WarpageMaximumProperty for the new object</param>
        /// <param name="bComponentShortageTracking">The NonNullable or Nullable&lt;bool&gt; that represents the ComponentShortageTrackingProperty for the new object</param>
        /// <param name="bBoardGrouping">The NonNullable or Nullable&lt;bool&gt; that represents the BoardGroupingProperty for the new object</param>
        /// <param name="strProductGroupName">The string that represents the ProductGroupNameProperty for the new object</param>
        /// <param name="strGroupGuid">The string that represents the GroupGuidProperty for the new object</param>
        /// <param name="objCorrectionMethod">The NonNullable or Nullable&lt;DC.BoardSide.PositionCorrectionMethod&gt; that represents the CorrectionMethodProperty for the new object</param>
        /// <param name="objProductionSequence">The NonNullable or Nullable&lt;DC.BoardSide.BoardSideProductionSequence&gt; that represents the ProductionSequenceProperty for the new object</param>
        /// <param name="bCountAsAssembledPCB">The NonNullable or Nullable&lt;bool&gt; that represents the CountAsAssembledPCBProperty for the new object</param>
        /// <param name="objBoardWeightClass">The NonNullable or Nullable&lt;DC.BoardSide.BoardWeightClass&gt; that represents the BoardWeightClassProperty for the new object</param>
        /// <param name="nFiducialMeasurementExpirationTime">The NonNullable or Nullable&lt;int&gt; that represents the FiducialMeasurementExpirationTimeProperty for the new object</param>
        /// <param name="bBarcodeLocatedOnTheOtherSide">The NonNullable or Nullable&lt;bool&gt; that represents the BarcodeLocatedOnTheOtherSideProperty for the new object</param>
        /// <param name="strName">The string that represents the NameProperty for the new object</param>
        /// <param name="objPlacementList">The Nullable&lt;DC.BoardSide.PlacementList&gt; that represents the PlacementListProperty for the new object</param>
        /// <param name="session">The Session instance for the new object</param>
        public BoardSide(double? dOffsetZeroPointX, double? dOffsetZeroPointY, bool? bOmit, Color? objColor, ProxyBizTypes.CoordSys? objCoordSys, double? dStandoff, double? dPrintFrontLimit, double? dPrintRearLimit, string strGlobalInkSpotRef, bool? bTransparent, ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation, string strGlobalDetectionInkSpotRef, double? dInterferingEdgeZ, bool? bUseExtendedFiducialSet, SupportPinList objSupportPinList, bool? bWarpageMode, double? dWarpageMaximum, bool? bComponentShortageTracking, bool? bBoardGrouping, string strProductGroupName, string strGroupGuid, ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod, ProxyBizTypes.BoardSideProductionSequence? objProductionSequence, bool? bCountAsAssembledPCB, ProxyBizTypes.BoardWeightClass? objBoardWeightClass, int? nFiducialMeasurementExpirationTime, bool? bBarcodeLocatedOnTheOtherSide, string strName, PlacementList objPlacementList, ProxyArch::Objects.Session session):
			base(session)
        {
            // The session overload passes its session to the base constructor, so SessionInstance
            // below refers to that session and not to a default one.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting BoardSide(" + "dOffsetZeroPointX" + "," + "dOffsetZeroPointY" + "," + "bOmit" + "," + "objColor" + "," + "(DataContractBizTypes.CoordSys)(int)objCoordSys" + "," + "dStandoff" + "," + "dPrintFrontLimit" + "," + "dPrintRearLimit" + "," + "strGlobalInkSpotRef" + "," + "bTransparent" + "," + "(DataContractBizTypes.BoardOrientation)(int)objDefaultBoardOrientation" + "," + "strGlobalDetectionInkSpotRef" + "," + "dInterferingEdgeZ" + "," + "bUseExtendedFiducialSet" + "," + "objSupportPinList==null?0:objSupportPinList.OID" + "," + "bWarpageMode" + "," + "dWarpageMaximum" + "," + "bComponentShortageTracking" + "," + "bBoardGrouping" + "," + "strProductGroupName" + "," + "strGroupGuid" + "," + "(DataContractBizTypes.PositionCorrectionMethod)(int)objCorrectionMethod" + "," + "(DataContractBizTypes.BoardSideProductionSequence)(int)objProductionSequence" + "," + "bCountAsAssembledPCB" + "," + "(DataContractBizTypes.BoardWeightClass)(int)objBoardWeightClass" + "," + "nFiducialMeasurementExpirationTime" + "," + "bBarcodeLocatedOnTheOtherSide" + "," + "strName" + "," + "objPlacementList==null?0:objPlacementList.OID" + ")");
            // This is the same transaction, lock and retry sequence as the session-less overload.
            // A change to one copy has to be repeated in the other.
            using (TransactionScope newTransaction = new TransactionScope(SessionInstance))
            {
                int retry = 0;
                lock (LockObject)
                {
                    // The retry budget is read from the session given to this constructor.
                    while (retry < Convert.ToInt32(SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            // The liveness check is made against the supplied session's state.
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                // The probe runs against the supplied session.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                continue;
                            }
                            // The contract is rebuilt from the arguments on every pass.
                            ContractsData.BoardSide objProxyDataContract = new ContractsData.BoardSide();
                            if (dOffsetZeroPointX.HasValue)
                                objProxyDataContract.OffsetZeroPointX = dOffsetZeroPointX.Value;
                            if (dOffsetZeroPointY.HasValue)
                                objProxyDataContract.OffsetZeroPointY = dOffsetZeroPointY.Value;
                            if (bOmit.HasValue)
                                objProxyDataContract.Omit = bOmit.Value;
                            if (objColor.HasValue)
                                objProxyDataContract.Color = objColor.Value;
                            // The enum is sent as its integer value.
                            if (objCoordSys.HasValue)
                                objProxyDataContract.CoordSys_Int = (int)objCoordSys;
                            if (dStandoff.HasValue)
                                objProxyDataContract.Standoff = dStandoff.Value;
                            if (dPrintFrontLimit.HasValue)
                                objProxyDataContract.PrintFrontLimit = dPrintFrontLimit.Value;
                            if (dPrintRearLimit.HasValue)
                                objProxyDataContract.PrintRearLimit = dPrintRearLimit.Value;
                            // Only null strings are skipped here as well.
                            if (strGlobalInkSpotRef != null)
                                objProxyDataContract.GlobalInkSpotRef = strGlobalInkSpotRef;
                            if (bTransparent.HasValue)
                                objProxyDataContract.Transparent = bTransparent.Value;
                            if (objDefaultBoardOrientation.HasValue)
                                objProxyDataContract.DefaultBoardOrientation_Int = (int)objDefaultBoardOrientation;
                            if (strGlobalDetectionInkSpotRef != null)
                                objProxyDataContract.GlobalDetectionInkSpotRef = strGlobalDetectionInkSpotRef;
                            if (dInterferingEdgeZ.HasValue)
                                objProxyDataContract.InterferingEdgeZ = dInterferingEdgeZ.Value;
                            if (bUseExtendedFiducialSet.HasValue)
                                objProxyDataContract.UseExtendedFiducialSet = bUseExtendedFiducialSet.Value;
                            // The support pin list is sent by its long OID.
                            if (objSupportPinList != null)
                                objProxyDataContract.SupportPinList_Long = objSupportPinList.OID_Long;
                            if (bWarpageMode.HasValue)
                                objProxyDataContract.WarpageMode = bWarpageMode.Value;
                            if (dWarpageMaximum.HasValue)
                                objProxyDataContract.WarpageMaximum = dWarpageMaximum.Value;
                            if (bComponentShortageTracking.HasValue)
                                objProxyDataContract.ComponentShortageTracking = bComponentShortageTracking.Value;
                            if (bBoardGrouping.HasValue)
                                objProxyDataContract.BoardGrouping = bBoardGrouping.Value;
                            if (strProductGroupName != null)
                                objProxyDataContract.ProductGroupName = strProductGroupName;
                            if (strGroupGuid != null)
                                objProxyDataContract.GroupGuid = strGroupGuid;
                            if (objCorrectionMethod.HasValue)
                                objProxyDataContract.CorrectionMethod_Int = (int)objCorrectionMethod;
                            if (objProductionSequence.HasValue)
                                objProxyDataContract.ProductionSequence_Int = (int)objProductionSequence;
                            if (bCountAsAssembledPCB.HasValue)
                                objProxyDataContract.CountAsAssembledPCB = bCountAsAssembledPCB.Value;
                            if (objBoardWeightClass.HasValue)
                                objProxyDataContract.BoardWeightClass_Int = (int)objBoardWeightClass;
                            if (nFiducialMeasurementExpirationTime.HasValue)
                                objProxyDataContract.FiducialMeasurementExpirationTime = nFiducialMeasurementExpirationTime.Value;
                            if (bBarcodeLocatedOnTheOtherSide.HasValue)
                                objProxyDataContract.BarcodeLocatedOnTheOtherSide = bBarcodeLocatedOnTheOtherSide.Value;
                            if (strName != null)
                                objProxyDataContract.Name = strName;
                            if (objPlacementList != null)
                                objProxyDataContract.PlacementList_Long = objPlacementList.OID_Long;
                            // The proxy state is loaded from the server's reply.
                            this.LoadData(this.GetChannel().CreateWithInitialData(objProxyDataContract));
                            // A success marks the supplied session's service as alive.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication faults are handled by the helper and retried.
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            // Socket faults are retried like communication faults.
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Other exceptions are logged at error level and not retried.
                            Logger.DoLog("BoardSide(double? dOffsetZeroPointX,double? dOffsetZeroPointY,bool? bOmit,System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dStandoff,double? dPrintFrontLimit,double? dPrintRearLimit,string strGlobalInkSpotRef,bool? bTransparent,ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation,string strGlobalDetectionInkSpotRef,double? dInterferingEdgeZ,bool? bUseExtendedFiducialSet,ProxyBiz.SupportPinList objSupportPinList,bool? bWarpageMode,double? dWarpageMaximum,bool? bComponentShortageTracking,bool? bBoardGrouping,string strProductGroupName,string strGroupGuid,ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod,ProxyBizTypes.BoardSideProductionSequence? objProductionSequence,bool? bCountAsAssembledPCB,ProxyBizTypes.BoardWeightClass? objBoardWeightClass,int? nFiducialMeasurementExpirationTime,bool? bBarcodeLocatedOnTheOtherSide,string strName,ProxyBiz.PlacementList objPlacementList, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            // The rethrow skips Commit below.
                            throw;
                        }
                    }
                }
                // The commit is reached only after the loop exits without an exception.
                newTransaction.Commit();
            }
        }
        /// <summary>
        /// Overloaded constructor that takes a variable number of inputs
        /// </summary>
        /// <param name="dOffsetZeroPointX">The NonNullable or Nullable&lt;double&gt; that represents the OffsetZeroPointXProperty for the new object</param>
        /// <param name="dOffsetZeroPointY">The NonNullable or Nullable&lt;double&gt; that represents the OffsetZeroPointYProperty for the new object</param>
        /// <param name="bOmit">The NonNullable or Nullable&lt;bool&gt; that represents the OmitProperty for the new object</param>
        /// <param name="objPlacementList">The Nullable&lt;DC.BoardSide.PlacementList&gt; that represents the PlacementListProperty for the new object</param>
        /// <param name="objColor">The NonNullable or Nullable&lt;Color&gt; that represents the ColorProperty for the new object</param>
        /// <param name="objCoordSys">The NonNullable or Nullable&lt;DC.BoardSide.CoordSys&gt; that represents the CoordSysProperty for the new object</param>
        /// <param name="dStandoff">The NonNullable or Nullable&lt;double&gt; that represents the StandoffProperty for the new object</param>
        /// <param name="dPrintFrontLimit">The NonNullable or Nullable&lt;double&gt; that represents the PrintFrontLimitProperty for the new object</param>
        /// <param name="dPrintRearLimit">The NonNullable or Nullable&lt;double&gt; that represents the PrintRearLimitProperty for the new object</param>
        /// <param name="strGlobalInkSpotRef">The string that represents the GlobalInkSpotRefProperty for the new object</param>
        /// <param name="bTransparent">The NonNullable or Nullable&lt;bool&gt; that represents the TransparentProperty for the new object</param>
        /// <param name="objDefaultBoardOrientation">The NonNullable or Nullable&lt;DC.BoardSide.BoardOrientation&gt; that represents the DefaultBoardOrientationProperty for the new object</param>
        /// <param name="strGlobalDetectionInkSpotRef">The string that represents the GlobalDetectionInkSpotRefProperty for the new object</param>
        /// <param name="dInterferingEdgeZ">The NonNullable or Nullable&lt;double&gt; that represents the InterferingEdgeZProperty for the new object</param>
        /// <param name="strGlobalBarcodeFiducialRef">Not used</param>
        /// <param name="bUseExtendedFiducialSet">The NonNullable or Nullable&lt;bool&gt; that represents the UseExtendedFiducialSetProperty for the new object</param>
        /// <param name="strName">The string that represents the NameProperty for the new object</param>
        [Obsolete]
        public BoardSide(double? dOffsetZeroPointX, double? dOffsetZeroPointY, bool? bOmit, PlacementList objPlacementList, Color? objColor, ProxyBizTypes.CoordSys? objCoordSys, double? dStandoff, double? dPrintFrontLimit, double? dPrintRearLimit, string strGlobalInkSpotRef, bool? bTransparent, ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation, string strGlobalDetectionInkSpotRef, double? dInterferingEdgeZ, string strGlobalBarcodeFiducialRef, bool? bUseExtendedFiducialSet, string strName): this(dOffsetZeroPointX, dOffsetZeroPointY, bOmit, objColor, objCoordSys, dStandoff, dPrintFrontLimit, dPrintRearLimit, strGlobalInkSpotRef, bTransparent, objDefaultBoardOrientation, strGlobalDetectionInkSpotRef, dInterferingEdgeZ, bUseExtendedFiducialSet, null, null, null, null, null, null, null, null, null, null, null, null, null, strName, objPlacementList)
        {
        }
        #endregion
        #endregion
    }
} 
