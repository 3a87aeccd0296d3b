/*
 * Declares a session-bound WCF contract through which a client asks the service to render an
 * object, addressed by its OID, into a System.Drawing.Bitmap of a given width, height, rotation
 * angle and pixel format. The operations come in three families: plain, board-side, and advanced
 * with many drawing options. Each family exists in three forms: one with enum-typed parameters,
 * one with int-typed parameters and an int OID, and one with int-typed parameters and a long OID.
 * Only the long-OID forms are not marked obsolete. The contract extends IChannelPing, so the same
 * session also carries its members, and warning 1591 (missing XML comment) is switched off here
 * and restored after the interface.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    /// <summary>
    /// Interface-Implementierung für Support-Methoden der Drawing-Engine.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Obje" +
        "cts/IDrawingEngineSupport")]
    public interface IDrawingEngineSupport : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Obsolete without a message, so callers get only the generic compiler warning. A typed
        /// SiplaceProInterfaceFault raised by the service reaches the client as a FaultException of
        /// that type, as it does for every operation here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Drawing.Bitmap GetBitmap(int nOid, int nPictureWidth, int nPictureHeight, double dAngle, System.Drawing.Imaging.PixelFormat pixelFormat);

        /// <summary>
        /// Adds a BoardSide argument. It is not nullable here, unlike in GetBitmapAdvanced, so a
        /// side must always be given.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Drawing.Bitmap GetBoardBitmap(int nOid, int nPictureWidth, int nPictureHeight, double dAngle, System.Drawing.Imaging.PixelFormat pixelFormat, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide boardSide);

        /// <summary>
        /// Every option after pixelFormat is nullable, including boardSide, and the display modes,
        /// tolerance, label, group and outline options are passed as their enum types. The _Int
        /// forms below take the same options in the same order, with each enum replaced by int?.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Drawing.Bitmap GetBitmapAdvanced(int nOid, int nPictureWidth, int nPictureHeight, double dAngle, System.Drawing.Imaging.PixelFormat pixelFormat, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide? boardSide, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types.BoardDisplayModes? boardDisplayModes, bool? bDrawComponents, bool? bDrawLeads, bool? bDrawRose, bool? bDrawPUP, bool? bDrawInkspots, bool? bDrawFlipFlopOutline, bool? bDrawDetectionInkspotHighlight, bool? bDrawLeftHeadTravelArea, bool? bDrawRightHeadTravelArea, bool? bDrawStopperPositions, int? nStopperPositionIndex, bool? bShowStatusBar, bool? bShowHeadSymbols, bool? bShowStationaryCameras, bool? bHideIfOmitted, bool? bDrawSupportPinsInPlacingArea, bool? bDrawCustomPlacementRanges, double? dSupportPinLBOOffset, double? dSupportPinLBOAngle, bool? bShowUndersideTopology, float? fScaleFactor, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types.ComponentShapeToleranceOptions? componentShapeToleranceOption, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types.ComponentDisplayModes? componentDisplayMode, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types.ComponentPlacementLabelOptions? componentPlacementLabelOption, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types.GroupDisplayModes? groupDisplayMode, float? fGridSize, bool? bToolTipsEnabled, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types.OutlineModes? outlineMode);

        /// <summary>
        /// The replacement the message points to is GetBitmap_Int_Long, which has the same
        /// parameters except that nOid is a long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Drawing.Bitmap GetBitmap_Int(int nOid, int nPictureWidth, int nPictureHeight, double dAngle, int pixelFormat);

        /// <summary>
        /// The current form of GetBitmap. A long nOid carries OIDs beyond int range; for example,
        /// 3000000000 exceeds int.MaxValue (2147483647) and fits only here. pixelFormat is an int,
        /// so a caller passes a PixelFormat value cast to int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Drawing.Bitmap GetBitmap_Int_Long(long nOid, int nPictureWidth, int nPictureHeight, double dAngle, int pixelFormat);

        /// <summary>
        /// Here boardSide is a plain int in place of the BoardSide enum. The replacement is
        /// GetBoardBitmap_Int_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Drawing.Bitmap GetBoardBitmap_Int(int nOid, int nPictureWidth, int nPictureHeight, double dAngle, int pixelFormat, int boardSide);

        /// <summary>
        /// The current board-side form. boardSide is a non-nullable int, so, as in GetBoardBitmap,
        /// a side must always be supplied.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Drawing.Bitmap GetBoardBitmap_Int_Long(long nOid, int nPictureWidth, int nPictureHeight, double dAngle, int pixelFormat, int boardSide);

        /// <summary>
        /// Counterpart of GetBitmapAdvanced with the same parameter order, where each enum-typed
        /// option, and the pixel format, is taken as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Drawing.Bitmap GetBitmapAdvanced_Int(int nOid, int nPictureWidth, int nPictureHeight, double dAngle, int pixelFormat, int? boardSide, int? boardDisplayModes, bool? bDrawComponents, bool? bDrawLeads, bool? bDrawRose, bool? bDrawPUP, bool? bDrawInkspots, bool? bDrawFlipFlopOutline, bool? bDrawDetectionInkspotHighlight, bool? bDrawLeftHeadTravelArea, bool? bDrawRightHeadTravelArea, bool? bDrawStopperPositions, int? nStopperPositionIndex, bool? bShowStatusBar, bool? bShowHeadSymbols, bool? bShowStationaryCameras, bool? bHideIfOmitted, bool? bDrawSupportPinsInPlacingArea, bool? bDrawCustomPlacementRanges, double? dSupportPinLBOOffset, double? dSupportPinLBOAngle, bool? bShowUndersideTopology, float? fScaleFactor, int? componentShapeToleranceOption, int? componentDisplayMode, int? componentPlacementLabelOption, int? groupDisplayMode, float? fGridSize, bool? bToolTipsEnabled, int? outlineMode);

        /// <summary>
        /// The current advanced form, differing from GetBitmapAdvanced_Int only in nOid being long.
        /// Parameter names and order form the operation's message, so renaming or reordering them
        /// breaks clients built against this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Drawing.Bitmap GetBitmapAdvanced_Int_Long(long nOid, int nPictureWidth, int nPictureHeight, double dAngle, int pixelFormat, int? boardSide, int? boardDisplayModes, bool? bDrawComponents, bool? bDrawLeads, bool? bDrawRose, bool? bDrawPUP, bool? bDrawInkspots, bool? bDrawFlipFlopOutline, bool? bDrawDetectionInkspotHighlight, bool? bDrawLeftHeadTravelArea, bool? bDrawRightHeadTravelArea, bool? bDrawStopperPositions, int? nStopperPositionIndex, bool? bShowStatusBar, bool? bShowHeadSymbols, bool? bShowStationaryCameras, bool? bHideIfOmitted, bool? bDrawSupportPinsInPlacingArea, bool? bDrawCustomPlacementRanges, double? dSupportPinLBOOffset, double? dSupportPinLBOAngle, bool? bShowUndersideTopology, float? fScaleFactor, int? componentShapeToleranceOption, int? componentDisplayMode, int? componentPlacementLabelOption, int? groupDisplayMode, float? fGridSize, bool? bToolTipsEnabled, int? outlineMode);
    }
}

#pragma warning restore 1591
