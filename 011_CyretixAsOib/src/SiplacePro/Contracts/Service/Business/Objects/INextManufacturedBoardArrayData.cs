/*
 * Declares a session-bound WCF contract for next-manufactured board array data, an object
 * addressed by the triple nOid, nParentId and nServerId. Clients create one empty, from a display
 * path and board side, or from a filled data contract. They then change fields through set_
 * operations named like property setters and fetch current state with Reload. Each operation that
 * carries an enum type is marked Obsolete and paired with an _Int form that passes the value as a
 * plain int.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System;
    using System.ServiceModel;

    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedBoardArrayData", SessionMode=SessionMode.Required)]
    public interface INextManufacturedBoardArrayData
    {

        /// <summary>
        /// No Name is given, so the wire name is the method name itself. It mirrors the obsolete
        /// AssociationChanged, with the AssociationId passed as an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedBoardArrayData Create();
        /// <summary>
        /// The board side is nullable here, so an object can be created without one.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        NextManufacturedBoardArrayData CreateInitialized(string strBoardDisplayPath, BoardSide? objBoardSideProduced);
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedBoardArrayData CreateWithInitialData(NextManufacturedBoardArrayData dcInitializeData);
        [OperationContract(Name="get_TypeOfBoard")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        ObjectServerType get_TypeOfBoard(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Returns the board type as the same int form that set_TypeOfBoard_Int accepts.
        /// </summary>
        [OperationContract(Name="get_TypeOfBoard_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TypeOfBoard_Int(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedBoardArrayData Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="set_BoardDisplayPath")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardDisplayPath(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name="set_BoardSideProduced")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_BoardSideProduced(int nOid, int nParentId, int nServerId, BoardSide value);
        /// <summary>
        /// Unlike CreateInitialized, both board side setters take a non-nullable value, so null
        /// cannot be sent through them.
        /// </summary>
        [OperationContract(Name="set_BoardSideProduced_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardSideProduced_Int(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_TypeOfBoard")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_TypeOfBoard(int nOid, int nParentId, int nServerId, ObjectServerType value);
        [OperationContract(Name="set_TypeOfBoard_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeOfBoard_Int(int nOid, int nParentId, int nServerId, int value);
    }
}
