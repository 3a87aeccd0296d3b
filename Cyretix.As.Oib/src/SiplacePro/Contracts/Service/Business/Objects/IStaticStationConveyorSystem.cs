/*
 * Declares the session-bound WCF contract for querying a static conveyor system: fixed rail
 * settings per lane, its optional input and output conveyor extensions, and its conveyor system
 * type. Each operation addresses its object by nOid, nParentId and nServerId and declares
 * SiplaceProInterfaceFault as its typed fault. Every operation has an obsolete int form and a
 * current _Long form. The two rail-setting families add a third obsolete form that takes typed
 * settings instead of ints. The getters repeat one pattern three times, with Ni, plain and Ref
 * variants, where the Ref variant returns a number rather than a data object.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;

    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ServiceModel;
    using System.Xml.Serialization.Advanced;

    /// <summary>
    /// Business object for static conveyor system off a station segment in SiplacePro
    /// </summary>
    [ServiceContract(Namespace= "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStaticStationConveyorSystem", SessionMode=SessionMode.Required)]
    public interface IStaticStationConveyorSystem : global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Takes the orientation, wideness, conveyor mode and placement mode as typed values and
        /// the lane as the int lLaneId. The bool result and pdFixedRailPosition both come back in
        /// one reply, because WCF carries out parameters in the response message.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        bool RetrieveFixedRailSetting(int nOid, int nParentId, int nServerId, int lLaneId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation nFixedRailOrientation, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness nConveyorWideness, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorMode nConveyorMode, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationPlacementMode nPlacmentMode, out System.Double pdFixedRailPosition);

        /// <summary>
        /// Same query with the four typed settings passed as plain ints, in the same order:
        /// orientation, wideness, conveyor mode, placement mode.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool RetrieveFixedRailSetting_Int(int nOid, int nParentId, int nServerId, int lLaneId, int nFixedRailOrientation, int nConveyorWideness, int nConveyorMode, int nPlacmentMode, out System.Double pdFixedRailPosition);

        /// <summary>
        /// Widens only the identifier triple to long. lLaneId and the four settings stay int, and
        /// pdFixedRailPosition is still a double.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool RetrieveFixedRailSetting_Int_Long(long nOid, long nParentId, long nServerId, int lLaneId, int nFixedRailOrientation, int nConveyorWideness, int nConveyorMode, int nPlacmentMode, out System.Double pdFixedRailPosition);

        /// <summary>
        /// Differs from RetrieveFixedRailSetting only by having no placement mode argument. Like
        /// that method, its Obsolete mark carries no message.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        bool RetrieveFixedRailSetting2(int nOid, int nParentId, int nServerId, int lLaneId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation nFixedRailOrientation, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness nConveyorWideness, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorMode nConveyorMode, out System.Double pdFixedRailPosition);

        /// <summary>
        /// Int form of the query without placement mode: orientation, wideness and conveyor mode
        /// arrive as plain ints in that order.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool RetrieveFixedRailSetting2_Int(int nOid, int nParentId, int nServerId, int lLaneId, int nFixedRailOrientation, int nConveyorWideness, int nConveyorMode, out System.Double pdFixedRailPosition);

        /// <summary>
        /// Current form of the query without placement mode: long identifiers, an int lane and int
        /// settings, with the position returned through pdFixedRailPosition.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool RetrieveFixedRailSetting2_Int_Long(long nOid, long nParentId, long nServerId, int lLaneId, int nFixedRailOrientation, int nConveyorWideness, int nConveyorMode, out System.Double pdFixedRailPosition);

        /// <summary>
        /// The Ni, plain and Ref getters for the input extension all take the same identifier
        /// triple, and the first two return a ConveyorExtension data object. Name sets each wire
        /// operation name to the same accessor-style string as the method name.
        /// </summary>
        [OperationContract(Name="get_OptionalInputConveyorExtensionNi")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OptionalInputConveyorExtensionNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_OptionalInputConveyorExtensionNi_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OptionalInputConveyorExtensionNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name="get_OptionalInputConveyorExtension")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OptionalInputConveyorExtension(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_OptionalInputConveyorExtension_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OptionalInputConveyorExtension_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Returns an int instead of a ConveyorExtension object. Its _Long twin returns a long, so
        /// a value above 2,147,483,647 can only be read through
        /// get_OptionalInputConveyorExtensionRef_Long.
        /// </summary>
        [OperationContract(Name="get_OptionalInputConveyorExtensionRef")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_OptionalInputConveyorExtensionRef(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_OptionalInputConveyorExtensionRef_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_OptionalInputConveyorExtensionRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Mirrors the input extension getters for the output side, with the same Ni, plain and Ref
        /// split and the same int-to-long pairing.
        /// </summary>
        [OperationContract(Name="get_OptionalOutputConveyorExtensionNi")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OptionalOutputConveyorExtensionNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_OptionalOutputConveyorExtensionNi_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OptionalOutputConveyorExtensionNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name="get_OptionalOutputConveyorExtension")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OptionalOutputConveyorExtension(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_OptionalOutputConveyorExtension_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OptionalOutputConveyorExtension_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// As on the input side, the width of the returned number follows the identifiers: int for
        /// this obsolete form, long for the _Long form.
        /// </summary>
        [OperationContract(Name="get_OptionalOutputConveyorExtensionRef")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_OptionalOutputConveyorExtensionRef(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_OptionalOutputConveyorExtensionRef_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_OptionalOutputConveyorExtensionRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Returns a ConveyorSystemType data object for the conveyor system that the triple
        /// addresses. Its name differs from get_ConveyorSystemType only by the Ni suffix.
        /// </summary>
        [OperationContract(Name="get_ConveyorSystemTypeNi")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType get_ConveyorSystemTypeNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_ConveyorSystemTypeNi_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType get_ConveyorSystemTypeNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name="get_ConveyorSystemType")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType get_ConveyorSystemType(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_ConveyorSystemType_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType get_ConveyorSystemType_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The Ref variant for the conveyor system type returns a number: an int here and a long in
        /// get_ConveyorSystemTypeRef_Long. A caller that needs the full ConveyorSystemType uses the
        /// Ni or plain getter.
        /// </summary>
        [OperationContract(Name="get_ConveyorSystemTypeRef")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ConveyorSystemTypeRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Every obsolete operation in this contract has a long-identifier replacement like this
        /// one, so a client can stop making int-based calls entirely.
        /// </summary>
        [OperationContract(Name="get_ConveyorSystemTypeRef_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_ConveyorSystemTypeRef_Long(long nOid, long nParentId, long nServerId);
    }
}
