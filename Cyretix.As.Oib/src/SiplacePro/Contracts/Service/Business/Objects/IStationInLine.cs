/*
 * Declares the WCF service contract that clients use to create a station-in-line object and to
 * read or change its settings, one call per value, within a session. Most operations come in
 * pairs. The obsolete form addresses the object by three int ids: object, parent and server. The
 * current form takes the same three ids as long. Create calls and Reload return a whole
 * StationInLine data object, while the get_ and set_ operations each move a single value. Every
 * operation declares SiplaceProInterfaceFault, so a service-side failure can reach the client as a
 * FaultException carrying that detail type.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The namespace string and SessionMode.Required are both part of the contract. Action names
    /// are built from the namespace, so changing the string breaks clients compiled against the
    /// current one. A binding without session support makes WCF reject this contract when the host
    /// or channel is opened. Through the IChannelPing base, that interface's operations are exposed
    /// on the same endpoint and session as the ones declared here.
    /// </summary>
    [ServiceContract(Namespace = "http://www.pickandplace.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStationInLine",
                     SessionMode = SessionMode.Required)]
    public interface IStationInLine : IChannelPing
    {
        #region CreateInitialized
        /// <summary>
        /// Marked obsolete with no replacement message. It takes every initial value in one call
        /// and returns a StationInLine. Each value except objStation is nullable, so a caller may
        /// send null for any of them, but objStation must always be a plain int. It has no long
        /// counterpart.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        StationInLine CreateInitialized(Nullable<int> nOptions,
                                                     Nullable<bool> bIsConveyorMode,
                                                     Nullable<BarcodeReaderPosition> objLeftBarcodeReaderPosition,
                                                     Nullable<BarcodeReaderPosition> objRightBarcodeReaderPosition,
                                                     Nullable<bool> bDisableManualPCBBarcodeInput,
                                                     Nullable<bool> bEndOfSMEMASynchronization,
                                                     int objStation);
        #endregion

        #region GetMaxBoardWidthForDefaultFixedRailPositions
        /// <summary>
        /// This form passes the placement mode as the StationPlacementMode type, and its ids as
        /// int. It returns two results, the bool return value and dMaxBoardWidth, and both travel
        /// back in the same reply, so a caller should read both. No Name is set on the
        /// OperationContract, so the wire name is the method name itself.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        bool GetMaxBoardWidthForDefaultFixedRailPositions(
            int nOid,
            int nParentId,
            int nServerId,
            int iConveyorLaneId,
            StationPlacementMode nPlacementMode,
            out double dMaxBoardWidth);

        /// <summary>
        /// Same query, with the placement mode passed as a plain int instead of the enum type, and
        /// the ids still as int. The int ids cap the reachable objects: an OID of 3,000,000,000 is
        /// above int's maximum of 2,147,483,647 and can only be sent through the _Int_Long form
        /// below.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool GetMaxBoardWidthForDefaultFixedRailPositions_Int(
            int nOid,
            int nParentId,
            int nServerId,
            int iConveyorLaneId,
            int nPlacementMode,
            out double dMaxBoardWidth);

        /// <summary>
        /// The only form of this query that is not marked obsolete. The three ids are widened to
        /// long, but iConveyorLaneId and nPlacementMode stay int. Here too the bool result and the
        /// out width both come back in one reply.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool GetMaxBoardWidthForDefaultFixedRailPositions_Int_Long(
            long nOid,
            long nParentId,
            long nServerId,
            int iConveyorLaneId,
            int nPlacementMode,
            out double dMaxBoardWidth);
        #endregion

        #region get_IsInputConveyorConfigued
        /// <summary>
        /// This is a separate operation from get_IsInputConveyorConfigured further down. Each has
        /// its own Name and therefore its own action, and nothing in this contract ties their
        /// results together. Renaming either method is safe only while its Name string stays as it
        /// is, because clients match on that string.
        /// </summary>
        [OperationContract(Name = "get_IsInputConveyorConfigued")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsInputConveyorConfigued(int nOid, int nParentId, int nServerId);
      
        /// <summary>
        /// Long-id counterpart of the operation above: the three ids widen to long and the bool
        /// result is unchanged.
        /// </summary>
        [OperationContract(Name = "get_IsInputConveyorConfigued_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))] 
        bool get_IsInputConveyorConfigued_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region set_IsInputConveyorConfigued
        /// <summary>
        /// Setter paired with get_IsInputConveyorConfigued. It returns void, so a caller who wants
        /// to confirm the stored value has to read it back with a separate getter call.
        /// </summary>
        [OperationContract(Name = "set_IsInputConveyorConfigued")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsInputConveyorConfigued(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Long-id form of the setter above. Only the ids widen; the bool value is passed as is.
        /// </summary>
        [OperationContract(Name = "set_IsInputConveyorConfigued_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsInputConveyorConfigued_Long(long nOid, long nParentId, long nServerId, bool value); 
        #endregion

        #region get_IsOutputConveyorConfigued
        /// <summary>
        /// Output-side counterpart of get_IsInputConveyorConfigued. It keeps the same "Configued"
        /// naming and is distinct from get_IsOutputConveyorConfigured lower in the contract.
        /// </summary>
        [OperationContract(Name = "get_IsOutputConveyorConfigued")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsOutputConveyorConfigued(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of the output getter above, returning the same bool.
        /// </summary>
        [OperationContract(Name = "get_IsOutputConveyorConfigued_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsOutputConveyorConfigued_Long(long nOid, long nParentId, long nServerId);   
        #endregion

        #region set_IsOutputConveyorConfigued
        /// <summary>
        /// Void setter for the output-side "Configued" flag; confirming the change takes a separate
        /// call to the matching getter.
        /// </summary>
        [OperationContract(Name = "set_IsOutputConveyorConfigued")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsOutputConveyorConfigued(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Long-id form of the output setter; the ids widen and the bool value stays unchanged.
        /// </summary>
        [OperationContract(Name = "set_IsOutputConveyorConfigued_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsOutputConveyorConfigued_Long(long nOid, long nParentId, long nServerId, bool value); 
        #endregion

        #region Reload
        /// <summary>
        /// Unlike the single-value getters, Reload returns a StationInLine data object for the
        /// given ids. That object is a serialized copy, so later set_ calls do not change it;
        /// calling Reload again fetches a new copy.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        StationInLine Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of Reload, returning the same StationInLine type.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationInLine Reload_Long(long nOid, long nParentId, long nServerId);
        #endregion

        #region AssociationChanged
        /// <summary>
        /// Three AssociationChanged operations exist. This one takes the AssociationId type, and
        /// the two below take the association as an int. This one is marked obsolete with no
        /// replacement message.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// Takes the association id as a plain int with int object ids. Its OperationContract has
        /// no Name, so the method name is used on the wire.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// The only AssociationChanged form not marked obsolete: the ids are long and aid stays an
        /// int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        #endregion

        #region Create
        /// <summary>
        /// Takes no ids and no data, so it has no int/long pair and is not marked obsolete. The new
        /// object comes back as a StationInLine in the reply.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationInLine Create();
        #endregion

        #region CreateWithInitialData
        /// <summary>
        /// The argument is serialized to the service and is not updated in place. Any values the
        /// service assigns while creating the object reach the caller only through the returned
        /// StationInLine, not through dcInitializeData.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationInLine CreateWithInitialData(StationInLine dcInitializeData);
        #endregion

        #region set_Options
        /// <summary>
        /// Options are passed as one int value.
        /// </summary>
        [OperationContract(Name = "set_Options")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Options(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Long-id form of set_Options; only the ids widen, and value stays an int.
        /// </summary>
        [OperationContract(Name = "set_Options_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Options_Long(long nOid, long nParentId, long nServerId, int value); 
        #endregion

        #region set_IsConveyorMode
        /// <summary>
        /// Void setter for the conveyor-mode flag. The same flag can also be given at creation
        /// through the bIsConveyorMode argument of CreateInitialized.
        /// </summary>
        [OperationContract(Name = "set_IsConveyorMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsConveyorMode(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Long-id form of set_IsConveyorMode with an unchanged bool value.
        /// </summary>
        [OperationContract(Name = "set_IsConveyorMode_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsConveyorMode_Long(long nOid, long nParentId, long nServerId, bool value); 
        #endregion

        #region set_LeftBarcodeReaderPosition
        /// <summary>
        /// Three setters exist for the left reader position. This one takes an int value with int
        /// ids, the next takes an int value with long ids, and the third takes the
        /// BarcodeReaderPosition type with int ids.
        /// </summary>
        [OperationContract(Name = "set_LeftBarcodeReaderPosition_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LeftBarcodeReaderPosition_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// The only left-reader setter that takes long ids and is not obsolete, so current callers
        /// pass the position as an int. There is no form that combines long ids with the
        /// BarcodeReaderPosition type.
        /// </summary>
        [OperationContract(Name = "set_LeftBarcodeReaderPosition_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LeftBarcodeReaderPosition_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Takes the position as BarcodeReaderPosition but only with int ids. Callers that hold
        /// long ids must convert to int and use the _Int_Long form instead.
        /// </summary>
        [OperationContract(Name = "set_LeftBarcodeReaderPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LeftBarcodeReaderPosition(int nOid, int nParentId, int nServerId, BarcodeReaderPosition value);  
        #endregion

        #region set_InputShuttle
        /// <summary>
        /// The value is Nullable&lt;int&gt;, so a caller can send null as well as a number.
        /// </summary>
        [OperationContract(Name = "set_InputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputShuttle(int nOid, int nParentId, int nServerId, Nullable<int> value);

        /// <summary>
        /// In this long-id form the value widens to Nullable&lt;long&gt; together with the three
        /// ids. This differs from set_Options, where the value stays int.
        /// </summary>
        [OperationContract(Name = "set_InputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputShuttle_Long(long nOid, long nParentId, long nServerId, Nullable<long> value); 
        #endregion

        #region set_OutputShuttle
        /// <summary>
        /// Output-side twin of set_InputShuttle: an int-id form with a Nullable&lt;int&gt; value
        /// that may be null.
        /// </summary>
        [OperationContract(Name = "set_OutputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputShuttle(int nOid, int nParentId, int nServerId, Nullable<int> value); 

        /// <summary>
        /// Long-id form whose value, like the ids, widens to Nullable&lt;long&gt;.
        /// </summary>
        [OperationContract(Name = "set_OutputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputShuttle_Long(long nOid, long nParentId, long nServerId, Nullable<long> value); 
        #endregion

        #region set_RightBarcodeReaderPosition       
        /// <summary>
        /// Mirrors the left-reader setters: an int value with int ids. The _Int_Long form below is
        /// the only non-obsolete right-reader setter.
        /// </summary>
        [OperationContract(Name = "set_RightBarcodeReaderPosition_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RightBarcodeReaderPosition_Int(int nOid, int nParentId, int nServerId, int value);
       
        /// <summary>
        /// The long-id right-reader setter takes the position as an int. No long-id form accepts
        /// the BarcodeReaderPosition type.
        /// </summary>
        [OperationContract(Name = "set_RightBarcodeReaderPosition_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))] 
        void set_RightBarcodeReaderPosition_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Takes the BarcodeReaderPosition type with int ids only. It is obsolete like the other
        /// int-id forms.
        /// </summary>
        [OperationContract(Name = "set_RightBarcodeReaderPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RightBarcodeReaderPosition(int nOid, int nParentId, int nServerId, BarcodeReaderPosition value); 
        #endregion

        #region set_DisableManualPCBBarcodeInput
        /// <summary>
        /// Void setter for the manual PCB barcode input flag. CreateInitialized accepts the same
        /// setting as bDisableManualPCBBarcodeInput.
        /// </summary>
        [OperationContract(Name = "set_DisableManualPCBBarcodeInput")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DisableManualPCBBarcodeInput(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Long-id form of the setter above, with an unchanged bool value.
        /// </summary>
        [OperationContract(Name = "set_DisableManualPCBBarcodeInput_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DisableManualPCBBarcodeInput_Long(long nOid, long nParentId, long nServerId, bool value); 
        #endregion

        #region set_InvertedOrientationInLine
        /// <summary>
        /// Sets the inverted-orientation flag. There is no matching getter in this contract, so the
        /// stored value can only be seen through Reload's returned object, if that object carries
        /// it.
        /// </summary>
        [OperationContract(Name = "set_InvertedOrientationInLine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InvertedOrientationInLine(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Long-id form of set_InvertedOrientationInLine.
        /// </summary>
        [OperationContract(Name = "set_InvertedOrientationInLine_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InvertedOrientationInLine_Long(long nOid, long nParentId, long nServerId, bool value); 
        #endregion
              
        #region get_DeviceInLineSpecies_Int
        /// <summary>
        /// Returns the species as a plain int rather than an enum type. Callers compare against int
        /// values.
        /// </summary>
        [OperationContract(Name = "get_DeviceInLineSpecies_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_DeviceInLineSpecies_Int(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form with the same int return.
        /// </summary>
        [OperationContract(Name = "get_DeviceInLineSpecies_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_DeviceInLineSpecies_Int_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_ConveyorLaneCount
        /// <summary>
        /// Returns the current conveyor lane count as an int.
        /// </summary>
        [OperationContract(Name = "get_ConveyorLaneCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ConveyorLaneCount(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of the lane-count getter.
        /// </summary>
        [OperationContract(Name = "get_ConveyorLaneCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ConveyorLaneCount_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region set_ConveyorLaneCount
        /// <summary>
        /// Void setter for the lane count. The permitted counts can be read first through
        /// get_AllowedConveyorLaneCountList at the end of this contract.
        /// </summary>
        [OperationContract(Name = "set_ConveyorLaneCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorLaneCount(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Long-id form of the lane-count setter; the count itself stays an int.
        /// </summary>
        [OperationContract(Name = "set_ConveyorLaneCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorLaneCount_Long(long nOid, long nParentId, long nServerId, int value); 
        #endregion

        #region get_SupportsTheHermesStandardWhispering
        /// <summary>
        /// Read-only capability flag: this contract declares a getter and no setter for it.
        /// </summary>
        [OperationContract(Name = "get_SupportsTheHermesStandardWhispering")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsTheHermesStandardWhispering(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of the capability getter above.
        /// </summary>
        [OperationContract(Name = "get_SupportsTheHermesStandardWhispering_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsTheHermesStandardWhispering_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_SupportLongBoards
        /// <summary>
        /// Getter for the long-board support flag; the setter follows below.
        /// </summary>
        [OperationContract(Name = "get_SupportLongBoards")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportLongBoards(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of get_SupportLongBoards.
        /// </summary>
        [OperationContract(Name = "get_SupportLongBoards_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportLongBoards_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region set_SupportLongBoards
        /// <summary>
        /// Void setter for the long-board flag; reading it back takes a call to
        /// get_SupportLongBoards.
        /// </summary>
        [OperationContract(Name = "set_SupportLongBoards")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SupportLongBoards(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Long-id form of set_SupportLongBoards.
        /// </summary>
        [OperationContract(Name = "set_SupportLongBoards_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SupportLongBoards_Long(long nOid, long nParentId, long nServerId, bool value);  
        #endregion

        #region get_BarcodeMode
        /// <summary>
        /// Despite the word Mode, this value is carried as a bool in both the getter and the
        /// setter.
        /// </summary>
        [OperationContract(Name = "get_BarcodeMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_BarcodeMode(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of the bool BarcodeMode getter.
        /// </summary>
        [OperationContract(Name = "get_BarcodeMode_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_BarcodeMode_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region set_BarcodeMode
        /// <summary>
        /// Void setter for the bool BarcodeMode value.
        /// </summary>
        [OperationContract(Name = "set_BarcodeMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeMode(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Long-id form of set_BarcodeMode.
        /// </summary>
        [OperationContract(Name = "set_BarcodeMode_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeMode_Long(long nOid, long nParentId, long nServerId, bool value); 
        #endregion

        #region get_StationTypeName
        /// <summary>
        /// Returns the type name as a string. No setter for it is declared.
        /// </summary>
        [OperationContract(Name = "get_StationTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_StationTypeName(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of get_StationTypeName.
        /// </summary>
        [OperationContract(Name = "get_StationTypeName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_StationTypeName_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_LeftBarcodeReaderPositionList
        /// <summary>
        /// Returns the left reader positions as a string array. Because the setters take an int or
        /// a BarcodeReaderPosition, an entry from this list cannot be passed back to them without
        /// conversion.
        /// </summary>
        [OperationContract(Name = "get_LeftBarcodeReaderPositionList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string[] get_LeftBarcodeReaderPositionList(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form returning the same string array.
        /// </summary>
        [OperationContract(Name = "get_LeftBarcodeReaderPositionList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string[] get_LeftBarcodeReaderPositionList_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_RightBarcodeReaderPositionList
        /// <summary>
        /// Right-side twin of the left position list, also a string array.
        /// </summary>
        [OperationContract(Name = "get_RightBarcodeReaderPositionList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string[] get_RightBarcodeReaderPositionList(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of the right position list.
        /// </summary>
        [OperationContract(Name = "get_RightBarcodeReaderPositionList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string[] get_RightBarcodeReaderPositionList_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_StationHostName
        /// <summary>
        /// Read-only string value; only a getter is declared for the host name.
        /// </summary>
        [OperationContract(Name = "get_StationHostName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_StationHostName(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_StationHostName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_StationHostName_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_StationIPAddress
        /// <summary>
        /// The IP address comes back as a plain string, so callers parse it themselves if they need
        /// an address type.
        /// </summary>
        [OperationContract(Name = "get_StationIPAddress")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_StationIPAddress(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_StationIPAddress_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_StationIPAddress_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_StationPathNameReadOnly
        /// <summary>
        /// Getter-only by contract, as the ReadOnly suffix in the name also marks.
        /// </summary>
        [OperationContract(Name = "get_StationPathNameReadOnly")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_StationPathNameReadOnly(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_StationPathNameReadOnly_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_StationPathNameReadOnly_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_PCBBarcodeEnabledAtStation
        /// <summary>
        /// Bool getter with no setter here. The nearest related setters are set_BarcodeMode and
        /// set_DisableManualPCBBarcodeInput, but this contract does not say how they affect this
        /// value.
        /// </summary>
        [OperationContract(Name = "get_PCBBarcodeEnabledAtStation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_PCBBarcodeEnabledAtStation(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_PCBBarcodeEnabledAtStation_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_PCBBarcodeEnabledAtStation_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_StationNi
        /// <summary>
        /// Shares its parameters and Station return type with get_Station below. The two are
        /// separate operations with separate action names.
        /// </summary>
        [OperationContract(Name = "get_StationNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Station get_StationNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_StationNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Station get_StationNi_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_Station
        /// <summary>
        /// Returns a Station object. Compare set_Station, which takes a nullable number instead.
        /// </summary>
        [OperationContract(Name = "get_Station")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Station get_Station(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_Station_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Station get_Station_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region set_Station
        /// <summary>
        /// The setter takes a Nullable&lt;int&gt; while get_Station returns a Station object, so a
        /// value read through the getter cannot be passed back to the setter unchanged.
        /// </summary>
        [OperationContract(Name = "set_Station")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Station(int nOid, int nParentId, int nServerId, Nullable<int> value);

        /// <summary>
        /// Long-id form whose value widens to Nullable&lt;long&gt; along with the ids.
        /// </summary>
        [OperationContract(Name = "set_Station_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Station_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);  
        #endregion

        #region set_StationRef
        /// <summary>
        /// Accepts null through Nullable&lt;int&gt;. The matching get_StationRef returns a
        /// non-nullable int, so that getter has no way to hand a null back to the caller.
        /// </summary>
        [OperationContract(Name = "set_StationRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StationRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);

        /// <summary>
        /// Long-id form; the value widens to Nullable&lt;long&gt;.
        /// </summary>
        [OperationContract(Name = "set_StationRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StationRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);  
        #endregion

        #region get_StationRef
        /// <summary>
        /// Returns a plain int. A reference stored as null by the setter above cannot come back as
        /// null here.
        /// </summary>
        [OperationContract(Name = "get_StationRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_StationRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Here the return type itself widens to long, matching the Nullable&lt;long&gt; accepted
        /// by set_StationRef_Long.
        /// </summary>
        [OperationContract(Name = "get_StationRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_StationRef_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_StationSoftwareVersion
        /// <summary>
        /// Returns the software version as a string.
        /// </summary>
        [OperationContract(Name = "get_StationSoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_StationSoftwareVersion(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_StationSoftwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_StationSoftwareVersion_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_ConveyorWidenessValue
        /// <summary>
        /// Wideness has four getters and four setters: int-valued or ConveyorWideness-valued, each
        /// with int or long ids. Only the int-valued long-id pair is not marked obsolete.
        /// </summary>
        [OperationContract(Name = "get_ConveyorWidenessValue_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ConveyorWidenessValue_Int(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The non-obsolete wideness getter: long ids with an int result.
        /// </summary>
        [OperationContract(Name = "get_ConveyorWidenessValue_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ConveyorWidenessValue_Int_Long(long nOid, long nParentId, long nServerId); 

        /// <summary>
        /// Int-valued setter with int ids; it is obsolete like the other int-id forms.
        /// </summary>
        [OperationContract(Name = "set_ConveyorWidenessValue_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorWidenessValue_Int(int nOid, int nParentId, int nServerId, int value);


        /// <summary>
        /// The non-obsolete wideness setter, pairing with get_ConveyorWidenessValue_Int_Long.
        /// </summary>
        [OperationContract(Name = "set_ConveyorWidenessValue_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorWidenessValue_Int_Long(long nOid, long nParentId, long nServerId, int value);


        /// <summary>
        /// Returns the ConveyorWideness type with int ids.
        /// </summary>
        [OperationContract(Name = "get_ConveyorWidenessValue")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorWideness get_ConveyorWidenessValue(int nOid, int nParentId, int nServerId);


        /// <summary>
        /// Even with long ids this ConveyorWideness form is marked obsolete, with no message
        /// pointing to a replacement. The int-valued _Int_Long getter is the current one.
        /// </summary>
        [OperationContract(Name = "get_ConveyorWidenessValue_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        ConveyorWideness get_ConveyorWidenessValue_Long(long nOid, long nParentId, long nServerId);


        /// <summary>
        /// Takes a ConveyorWideness value with int ids.
        /// </summary>
        [OperationContract(Name = "set_ConveyorWidenessValue")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorWidenessValue(int nOid, int nParentId, int nServerId, ConveyorWideness value);


        /// <summary>
        /// Obsolete despite taking long ids. Current callers set the wideness as an int through
        /// set_ConveyorWidenessValue_Int_Long.
        /// </summary>
        [OperationContract(Name = "set_ConveyorWidenessValue_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_ConveyorWidenessValue_Long(long nOid, long nParentId, long nServerId, ConveyorWideness value); 
        #endregion

        #region get_IsUserDefinedConveyorWideness
        /// <summary>
        /// Bool getter with no setter in this contract.
        /// </summary>
        [OperationContract(Name = "get_IsUserDefinedConveyorWideness")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsUserDefinedConveyorWideness(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of get_IsUserDefinedConveyorWideness.
        /// </summary>
        [OperationContract(Name = "get_IsUserDefinedConveyorWideness_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsUserDefinedConveyorWideness_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_SupportsSMEMASynchronization
        /// <summary>
        /// Capability getter for SMEMA synchronization.
        /// </summary>
        [OperationContract(Name = "get_SupportsSMEMASynchronization")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsSMEMASynchronization(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of the SMEMA capability getter.
        /// </summary>
        [OperationContract(Name = "get_SupportsSMEMASynchronization_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsSMEMASynchronization_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_SupportsInputConveyorExtension
        /// <summary>
        /// Input-side extension capability, read-only by contract.
        /// </summary>
        [OperationContract(Name = "get_SupportsInputConveyorExtension")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsInputConveyorExtension(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_SupportsInputConveyorExtension_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsInputConveyorExtension_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_SupportsOutputConveyorExtension
        /// <summary>
        /// Output-side twin of the input extension capability getter.
        /// </summary>
        [OperationContract(Name = "get_SupportsOutputConveyorExtension")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsOutputConveyorExtension(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_SupportsOutputConveyorExtension_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsOutputConveyorExtension_Long(long nOid, long nParentId, long nServerId);  
        #endregion

        #region get_IsInputConveyorConfigured
        /// <summary>
        /// Separate from get_IsInputConveyorConfigued near the top of this contract. The two differ
        /// only in spelling and each has its own action name.
        /// </summary>
        [OperationContract(Name = "get_IsInputConveyorConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsInputConveyorConfigured(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of get_IsInputConveyorConfigured.
        /// </summary>
        [OperationContract(Name = "get_IsInputConveyorConfigured_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsInputConveyorConfigured_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region set_IsInputConveyorConfigured
        /// <summary>
        /// Void setter for the input flag; the "Configued" setter above is a distinct operation.
        /// </summary>
        [OperationContract(Name = "set_IsInputConveyorConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsInputConveyorConfigured(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_IsInputConveyorConfigured_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsInputConveyorConfigured_Long(long nOid, long nParentId, long nServerId, bool value); 
        #endregion

        #region get_IsOutputConveyorConfigured
        /// <summary>
        /// Output-side getter, distinct from get_IsOutputConveyorConfigued above.
        /// </summary>
        [OperationContract(Name = "get_IsOutputConveyorConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsOutputConveyorConfigured(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_IsOutputConveyorConfigured_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsOutputConveyorConfigured_Long(long nOid, long nParentId, long nServerId);  
        #endregion

        #region set_IsOutputConveyorConfigured
        /// <summary>
        /// Void setter for the output flag in this spelling.
        /// </summary>
        [OperationContract(Name = "set_IsOutputConveyorConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsOutputConveyorConfigured(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_IsOutputConveyorConfigured_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsOutputConveyorConfigured_Long(long nOid, long nParentId, long nServerId, bool value); 
        #endregion

        #region get_SupportsInputConveyorShuttle
        /// <summary>
        /// Capability getter for the input shuttle. It is a different value from the shuttle id
        /// sent through set_InputShuttle.
        /// </summary>
        [OperationContract(Name = "get_SupportsInputConveyorShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsInputConveyorShuttle(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_SupportsInputConveyorShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsInputConveyorShuttle_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_SupportsOutputConveyorShuttle
        /// <summary>
        /// Output-side shuttle capability getter.
        /// </summary>
        [OperationContract(Name = "get_SupportsOutputConveyorShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsOutputConveyorShuttle(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_SupportsOutputConveyorShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsOutputConveyorShuttle_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_IsInputConveyorShuttleConfigured
        /// <summary>
        /// Bool getter for whether the input shuttle is configured; its setter follows.
        /// </summary>
        [OperationContract(Name = "get_IsInputConveyorShuttleConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsInputConveyorShuttleConfigured(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_IsInputConveyorShuttleConfigured_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsInputConveyorShuttleConfigured_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region set_IsInputConveyorShuttleConfigured
        /// <summary>
        /// Sets the configured flag for the input shuttle. The shuttle reference itself is set
        /// separately through set_InputShuttle.
        /// </summary>
        [OperationContract(Name = "set_IsInputConveyorShuttleConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsInputConveyorShuttleConfigured(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_IsInputConveyorShuttleConfigured_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsInputConveyorShuttleConfigured_Long(long nOid, long nParentId, long nServerId, bool value); 
        #endregion

        #region get_IsOutputConveyorShuttleConfigured
        /// <summary>
        /// Output-side twin of the input shuttle configured getter.
        /// </summary>
        [OperationContract(Name = "get_IsOutputConveyorShuttleConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsOutputConveyorShuttleConfigured(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_IsOutputConveyorShuttleConfigured_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsOutputConveyorShuttleConfigured_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region set_IsOutputConveyorShuttleConfigured
        /// <summary>
        /// Void setter for the output shuttle configured flag.
        /// </summary>
        [OperationContract(Name = "set_IsOutputConveyorShuttleConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsOutputConveyorShuttleConfigured(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_IsOutputConveyorShuttleConfigured_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsOutputConveyorShuttleConfigured_Long(long nOid, long nParentId, long nServerId, bool value); 
        #endregion

        #region get_IsPredecessorSiplaceStation
        /// <summary>
        /// Read-only bool about the preceding station; no setter is declared.
        /// </summary>
        [OperationContract(Name = "get_IsPredecessorSiplaceStation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsPredecessorSiplaceStation(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_IsPredecessorSiplaceStation_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsPredecessorSiplaceStation_Long(long nOid, long nParentId, long nServerId);
        #endregion

        #region get_IsSuccessorSiplaceStation
        /// <summary>
        /// Read-only bool about the following station.
        /// </summary>
        [OperationContract(Name = "get_IsSuccessorSiplaceStation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsSuccessorSiplaceStation(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_IsSuccessorSiplaceStation_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsSuccessorSiplaceStation_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region set_EndOfSMEMASynchronization
        /// <summary>
        /// Void setter for the end-of-SMEMA flag. CreateInitialized also accepts this value as
        /// bEndOfSMEMASynchronization.
        /// </summary>
        [OperationContract(Name = "set_EndOfSMEMASynchronization")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_EndOfSMEMASynchronization(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_EndOfSMEMASynchronization_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EndOfSMEMASynchronization_Long(long nOid, long nParentId, long nServerId, bool value);  
        #endregion

        #region get_ConfigurationOfEndOfSMEMASynchronizationIsAllowed
        /// <summary>
        /// Bool getter that callers can read before calling set_EndOfSMEMASynchronization.
        /// </summary>
        [OperationContract(Name = "get_ConfigurationOfEndOfSMEMASynchronizationIsAllowed")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_ConfigurationOfEndOfSMEMASynchronizationIsAllowed(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_ConfigurationOfEndOfSMEMASynchronizationIsAllowed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_ConfigurationOfEndOfSMEMASynchronizationIsAllowed_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_AllowedConveyorLaneCountListNi
        /// <summary>
        /// Shares its signature and List&lt;int&gt; return with get_AllowedConveyorLaneCountList
        /// below. They are separate operations.
        /// </summary>
        [OperationContract(Name = "get_AllowedConveyorLaneCountListNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.List<int> get_AllowedConveyorLaneCountListNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form. Each call deserializes a new list on the client, so changing that list
        /// does not change anything on the service.
        /// </summary>
        [OperationContract(Name = "get_AllowedConveyorLaneCountListNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.Generic.List<int> get_AllowedConveyorLaneCountListNi_Long(long nOid, long nParentId, long nServerId); 
        #endregion

        #region get_AllowedConveyorLaneCountList
        /// <summary>
        /// Returns the lane counts as a List&lt;int&gt;. These values can be checked before calling
        /// set_ConveyorLaneCount.
        /// </summary>
        [OperationContract(Name = "get_AllowedConveyorLaneCountList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.List<int> get_AllowedConveyorLaneCountList(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form. Like every list or array result in this contract, it reaches the caller as
        /// a fresh copy.
        /// </summary>
        [OperationContract(Name = "get_AllowedConveyorLaneCountList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.Generic.List<int> get_AllowedConveyorLaneCountList_Long(long nOid, long nParentId, long nServerId); 
        #endregion
    }
}
