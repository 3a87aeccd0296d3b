/*
 * Declares a session-bound WCF contract whose operations render the object with integer id nOid
 * into a System.Drawing.Bitmap of a requested width, height, angle and pixel format. The
 * operations come in pairs. The three obsolete ones take PixelFormat, BoardSide and the
 * display-mode types directly. Each has an _Int twin with the same parameters in the same order,
 * where every such enum value is passed as an int, or as int? where the original was nullable.
 * Every operation declares SiplaceProInterfaceFault as its fault contract, so service errors reach
 * clients as that typed fault. SessionMode.Required means the contract can only be used over a
 * binding that supports sessions.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    /// <summary>
    /// Defines service to retrieve Bitmaps
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Obje" +
        "cts/IDrawingEngineSupport", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IDrawingEngineSupport
    {
        
        /// <summary>
        /// The basic render call. Obsolete only makes compiling callers get a warning; the
        /// operation is still part of the contract. GetBitmap_Int takes the same arguments with
        /// pixelFormat as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Drawing.Bitmap GetBitmap(int nOid, int nPictureWidth, int nPictureHeight, double dAngle, System.Drawing.Imaging.PixelFormat pixelFormat);
        
        /// <summary>
        /// Same arguments as GetBitmap plus a BoardSide that chooses the board side to draw.
        /// GetBoardBitmap_Int takes that value as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Drawing.Bitmap GetBoardBitmap(int nOid, int nPictureWidth, int nPictureHeight, double dAngle, System.Drawing.Imaging.PixelFormat pixelFormat, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide boardSide);
        
        /// <summary>
        /// Every drawing option after pixelFormat is nullable, so a client can pass null for
        /// options it does not set; this contract does not say what the service does with a null.
        /// The seven enum-typed options here (boardSide, boardDisplayModes, the three component
        /// options, groupDisplayMode and outlineMode) line up one for one with the int? options of
        /// GetBitmapAdvanced_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Drawing.Bitmap GetBitmapAdvanced(int nOid, int nPictureWidth, int nPictureHeight, double dAngle, System.Drawing.Imaging.PixelFormat pixelFormat, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide> boardSide, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types.BoardDisplayModes> boardDisplayModes, System.Nullable<bool> bDrawComponents, System.Nullable<bool> bDrawLeads, System.Nullable<bool> bDrawRose, System.Nullable<bool> bDrawPUP, System.Nullable<bool> bDrawInkspots, System.Nullable<bool> bDrawFlipFlopOutline, System.Nullable<bool> bDrawDetectionInkspotHighlight, System.Nullable<bool> bDrawLeftHeadTravelArea, System.Nullable<bool> bDrawRightHeadTravelArea, System.Nullable<bool> bDrawStopperPositions, System.Nullable<int> nStopperPositionIndex, System.Nullable<bool> bShowStatusBar, System.Nullable<bool> bShowHeadSymbols, System.Nullable<bool> bShowStationaryCameras, System.Nullable<bool> bHideIfOmitted, System.Nullable<bool> bDrawSupportPinsInPlacingArea, System.Nullable<bool> bDrawCustomPlacementRanges, System.Nullable<double> dSupportPinLBOOffset, System.Nullable<double> dSupportPinLBOAngle, System.Nullable<bool> bShowUndersideTopology, System.Nullable<float> fScaleFactor, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types.ComponentShapeToleranceOptions> componentShapeToleranceOption, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types.ComponentDisplayModes> componentDisplayMode, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types.ComponentPlacementLabelOptions> componentPlacementLabelOption, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types.GroupDisplayModes> groupDisplayMode, System.Nullable<float> fGridSize, System.Nullable<bool> bToolTipsEnabled, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types.OutlineModes> outlineMode);
        
        /// <summary>
        /// Non-obsolete twin of GetBitmap that takes the pixel format as an int instead of the
        /// PixelFormat enum. A client holding the enum casts it, for example
        /// (int)PixelFormat.Format24bppRgb.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Drawing.Bitmap GetBitmap_Int(int nOid, int nPictureWidth, int nPictureHeight, double dAngle, int pixelFormat);
        
        /// <summary>
        /// Twin of GetBoardBitmap with both pixelFormat and boardSide as plain ints. A client can
        /// call it without referencing the contract's BoardSide type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Drawing.Bitmap GetBoardBitmap_Int(int nOid, int nPictureWidth, int nPictureHeight, double dAngle, int pixelFormat, int boardSide);
        
        /// <summary>
        /// Twin of GetBitmapAdvanced. pixelFormat becomes int, and the seven enum-typed options
        /// become int?. The bool?, double?, float? and int? options keep their types and positions,
        /// so a call can be moved between the two forms by casting only those eight arguments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Drawing.Bitmap GetBitmapAdvanced_Int(int nOid, int nPictureWidth, int nPictureHeight, double dAngle, int pixelFormat, System.Nullable<int> boardSide, System.Nullable<int> boardDisplayModes, System.Nullable<bool> bDrawComponents, System.Nullable<bool> bDrawLeads, System.Nullable<bool> bDrawRose, System.Nullable<bool> bDrawPUP, System.Nullable<bool> bDrawInkspots, System.Nullable<bool> bDrawFlipFlopOutline, System.Nullable<bool> bDrawDetectionInkspotHighlight, System.Nullable<bool> bDrawLeftHeadTravelArea, System.Nullable<bool> bDrawRightHeadTravelArea, System.Nullable<bool> bDrawStopperPositions, System.Nullable<int> nStopperPositionIndex, System.Nullable<bool> bShowStatusBar, System.Nullable<bool> bShowHeadSymbols, System.Nullable<bool> bShowStationaryCameras, System.Nullable<bool> bHideIfOmitted, System.Nullable<bool> bDrawSupportPinsInPlacingArea, System.Nullable<bool> bDrawCustomPlacementRanges, System.Nullable<double> dSupportPinLBOOffset, System.Nullable<double> dSupportPinLBOAngle, System.Nullable<bool> bShowUndersideTopology, System.Nullable<float> fScaleFactor, System.Nullable<int> componentShapeToleranceOption, System.Nullable<int> componentDisplayMode, System.Nullable<int> componentPlacementLabelOption, System.Nullable<int> groupDisplayMode, System.Nullable<float> fGridSize, System.Nullable<bool> bToolTipsEnabled, System.Nullable<int> outlineMode);
    }
}
