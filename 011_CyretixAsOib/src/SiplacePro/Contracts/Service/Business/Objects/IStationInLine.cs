/*
 * Declares a session-bound WCF service contract for reading and changing one station-in-line
 * object on the server. Apart from the create operations, every operation addresses its object by
 * the triple nOid, nParentId and nServerId. Most operations are property accessors split into get_
 * and set_ operations, each with an explicit wire name. Several settings come in two forms: one
 * typed with a shared enum and marked Obsolete, and one with an _Int suffix that passes the same
 * setting as a plain int. Every operation declares SiplaceProInterfaceFault, so server-side
 * failures reach clients as that typed fault.
 */
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding without sessions when the host or channel
    /// opens, so all calls on one proxy share one session. The Namespace string is part of the
    /// published contract, and changing it breaks clients built against it.
    /// </summary>
    [ServiceContract(Namespace = "http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStationInLine", SessionMode = SessionMode.Required)]
    public interface IStationInLine
    {
        /// <summary>
        /// All settings except objStation are nullable, so a caller can leave any of them unset.
        /// Obsolete only warns callers at compile time; the operation stays in the contract and
        /// clients can still call it.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        StationInLine CreateInitialized(int? nOptions, bool? bIsConveyorMode, BarcodeReaderPosition? objLeftBarcodeReaderPosition, BarcodeReaderPosition? objRightBarcodeReaderPosition, bool? bDisableManualPCBBarcodeInput, bool? bEndOfSMEMASynchronization, int objStation);

        /// <summary>
        /// This has no explicit Name, so the method name becomes the wire name; it must stay
        /// different from the _Int form below because WCF needs unique operation names. The bool
        /// result and the out width both travel back in the reply message.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        bool GetMaxBoardWidthForDefaultFixedRailPositions(int nOid, int nParentId, int nServerId, int iConveyorLaneId, StationPlacementMode nPlacementMode, out double dMaxBoardWidth);

        /// <summary>
        /// Same query as the previous operation, but the placement mode is a plain int instead of
        /// StationPlacementMode.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool GetMaxBoardWidthForDefaultFixedRailPositions_Int(int nOid, int nParentId, int nServerId, int iConveyorLaneId, int nPlacementMode, out double dMaxBoardWidth);

        /// <summary>
        /// This get/set pair and the Output pair below are separate operations from the
        /// get_/set_IsInputConveyorConfigured and get_/set_IsOutputConveyorConfigured operations
        /// further down, because their wire names differ.
        /// </summary>
        [OperationContract(Name = "get_IsInputConveyorConfigued")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsInputConveyorConfigued(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_IsInputConveyorConfigued")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsInputConveyorConfigued(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "get_IsOutputConveyorConfigued")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsOutputConveyorConfigued(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_IsOutputConveyorConfigued")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsOutputConveyorConfigued(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Returns a StationInLine data object for the given triple, not a reference to the server
        /// object, so later property calls still go through the triple.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationInLine Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The enum-typed form of AssociationChanged_Int below, kept in the contract but marked
        /// Obsolete.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Data.Types.AssociationId aid);

        /// <summary>
        /// Same notification as AssociationChanged, with the association id passed as a plain int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Takes no identifying triple; the returned StationInLine is what the client has for the
        /// new object.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationInLine Create();

        /// <summary>
        /// The caller supplies a filled StationInLine as the starting data and receives a
        /// StationInLine back.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationInLine CreateWithInitialData(StationInLine dcInitializeData);

        /// <summary>
        /// The Options value is a plain int here, while CreateInitialized takes it as a nullable
        /// int.
        /// </summary>
        [OperationContract(Name = "set_Options")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Options(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "set_IsConveyorMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsConveyorMode(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// The int form of the left reader position setter; set_LeftBarcodeReaderPosition below
        /// takes the BarcodeReaderPosition enum and is marked Obsolete.
        /// </summary>
        [OperationContract(Name = "set_LeftBarcodeReaderPosition_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LeftBarcodeReaderPosition_Int(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "set_LeftBarcodeReaderPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_LeftBarcodeReaderPosition(int nOid, int nParentId, int nServerId, BarcodeReaderPosition value);

        /// <summary>
        /// The value is a nullable int, so a client can send null for this shuttle setting and for
        /// the output shuttle below.
        /// </summary>
        [OperationContract(Name = "set_InputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputShuttle(int nOid, int nParentId, int nServerId, int? value);

        [OperationContract(Name = "set_OutputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputShuttle(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// The int form of the right reader position setter, matching the left pair above.
        /// </summary>
        [OperationContract(Name = "set_RightBarcodeReaderPosition_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RightBarcodeReaderPosition_Int(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "set_RightBarcodeReaderPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_RightBarcodeReaderPosition(int nOid, int nParentId, int nServerId, BarcodeReaderPosition value);

        [OperationContract(Name = "set_DisableManualPCBBarcodeInput")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DisableManualPCBBarcodeInput(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_InvertedOrientationInLine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InvertedOrientationInLine(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Returns an int directly; no enum-typed form of this getter is declared.
        /// </summary>
        [OperationContract(Name = "get_DeviceInLineSpecies_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_DeviceInLineSpecies_Int(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Pairs with get_AllowedConveyorLaneCountList at the end of the contract; the contract
        /// itself does not limit which counts set_ConveyorLaneCount accepts.
        /// </summary>
        [OperationContract(Name = "get_ConveyorLaneCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ConveyorLaneCount(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_ConveyorLaneCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorLaneCount(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "get_SupportsTheHermesStandardWhispering")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsTheHermesStandardWhispering(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_SupportLongBoards")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportLongBoards(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_SupportLongBoards")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SupportLongBoards(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "get_BarcodeMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_BarcodeMode(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_BarcodeMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeMode(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "get_StationTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_StationTypeName(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Both position lists come back as string arrays, while the position setters take an int
        /// or the enum.
        /// </summary>
        [OperationContract(Name = "get_LeftBarcodeReaderPositionList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string[] get_LeftBarcodeReaderPositionList(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_RightBarcodeReaderPositionList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string[] get_RightBarcodeReaderPositionList(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_StationHostName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_StationHostName(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_StationIPAddress")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_StationIPAddress(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_StationPathNameReadOnly")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_StationPathNameReadOnly(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_PCBBarcodeEnabledAtStation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_PCBBarcodeEnabledAtStation(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Has the same signature and result type as get_Station below; the only difference is the
        /// ReferencePreservingDataContractFormat attribute on this operation.
        /// </summary>
        [OperationContract(Name = "get_StationNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat()]
        Station get_StationNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_Station")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Station get_Station(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Accepts a nullable int instead of a Station object, so a client sends only a number, or
        /// null, to set the link.
        /// </summary>
        [OperationContract(Name = "set_Station")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Station(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// The parameter here is named nCouplerOid, and it is nullable like set_Station's value,
        /// while get_StationRef returns a non-nullable int.
        /// </summary>
        [OperationContract(Name = "set_StationRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StationRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        [OperationContract(Name = "get_StationRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_StationRef(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_StationSoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_StationSoftwareVersion(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Int form of the conveyor wideness getter and setter; the ConveyorWideness enum pair
        /// below is marked Obsolete.
        /// </summary>
        [OperationContract(Name = "get_ConveyorWidenessValue_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ConveyorWidenessValue_Int(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_ConveyorWidenessValue_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorWidenessValue_Int(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "get_ConveyorWidenessValue")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        ConveyorWideness get_ConveyorWidenessValue(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_ConveyorWidenessValue")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_ConveyorWidenessValue(int nOid, int nParentId, int nServerId, ConveyorWideness value);

        /// <summary>
        /// Read-only query with no setter in this contract.
        /// </summary>
        [OperationContract(Name = "get_IsUserDefinedConveyorWideness")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsUserDefinedConveyorWideness(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Read-only capability query, like the conveyor extension and shuttle support queries that
        /// follow it.
        /// </summary>
        [OperationContract(Name = "get_SupportsSMEMASynchronization")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsSMEMASynchronization(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_SupportsInputConveyorExtension")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsInputConveyorExtension(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_SupportsOutputConveyorExtension")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsOutputConveyorExtension(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Correctly spelled counterpart of get_IsInputConveyorConfigued above, with its own wire
        /// name.
        /// </summary>
        [OperationContract(Name = "get_IsInputConveyorConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsInputConveyorConfigured(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_IsInputConveyorConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsInputConveyorConfigured(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "get_IsOutputConveyorConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsOutputConveyorConfigured(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_IsOutputConveyorConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsOutputConveyorConfigured(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "get_SupportsInputConveyorShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsInputConveyorShuttle(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_SupportsOutputConveyorShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsOutputConveyorShuttle(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Each shuttle-configured flag has a getter and a setter, while the shuttle support
        /// queries above are getters only.
        /// </summary>
        [OperationContract(Name = "get_IsInputConveyorShuttleConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsInputConveyorShuttleConfigured(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_IsInputConveyorShuttleConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsInputConveyorShuttleConfigured(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "get_IsOutputConveyorShuttleConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsOutputConveyorShuttleConfigured(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_IsOutputConveyorShuttleConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsOutputConveyorShuttleConfigured(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Read-only flag about the neighbouring station on the input side, like its successor
        /// counterpart below.
        /// </summary>
        [OperationContract(Name = "get_IsPredecessorSiplaceStation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsPredecessorSiplaceStation(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_IsSuccessorSiplaceStation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsSuccessorSiplaceStation(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Setter only; get_ConfigurationOfEndOfSMEMASynchronizationIsAllowed is a separate
        /// read-only query, and nothing in this contract links the two.
        /// </summary>
        [OperationContract(Name = "set_EndOfSMEMASynchronization")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EndOfSMEMASynchronization(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "get_ConfigurationOfEndOfSMEMASynchronizationIsAllowed")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_ConfigurationOfEndOfSMEMASynchronizationIsAllowed(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Differs from get_AllowedConveyorLaneCountList below only by the
        /// ReferencePreservingDataContractFormat attribute, as with get_StationNi and get_Station.
        /// </summary>
        [OperationContract(Name = "get_AllowedConveyorLaneCountListNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat()]
        List<int> get_AllowedConveyorLaneCountListNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_AllowedConveyorLaneCountList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<int> get_AllowedConveyorLaneCountList(int nOid, int nParentId, int nServerId);
    }
}
