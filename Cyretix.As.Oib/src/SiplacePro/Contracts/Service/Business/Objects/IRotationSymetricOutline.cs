namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.Xml.Linq;

    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using X = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Y = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

    /// <summary>
    /// Session-bound contract for a rotation symmetric outline. The outline is addressed by object
    /// id, parent id and server id, and every int operation has a _Long twin with 64-bit ids.
    /// GetMinLength and GetMaxLength bound the outline length, and GetRadius and GetOutlineRadius
    /// compute a radius from a given length, or from a length and an angle. The InterpolationPoints
    /// operations edit an ordered list on the server. Remove takes a position index; Swap and Move
    /// take two positions, and those positions stay Int32 even in the _Long forms, so only the
    /// object ids widened. Because Remove and Move shift later entries, any index held from before
    /// such a call refers to a different element afterwards. Add takes a nullable id of the point
    /// to append. The int Add takes a nullable int and the long Add a nullable long, so pair each
    /// with the matching id width. Several operations omit Name, so their wire name is the method
    /// name itself; renaming such a method changes the contract seen by clients.
    /// </summary>
    [ServiceContract(
        SessionMode=SessionMode.Required,
        Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IRotationSymetricOutline")]
    public interface IRotationSymetricOutline : IChannelPing
    {
        /// <summary>Create initialized instance of RotationSymetricOutline with default or constructor provided data</summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        X.RotationSymetricOutline CreateInitialized();

        /// <summary>Reload all properties of a specific RotationSymetricOutline</summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        X.RotationSymetricOutline Reload(int nOid, int nParentId, int nServerId);

        /// <summary>Reload all properties of a specific RotationSymetricOutline</summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        X.RotationSymetricOutline Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>Provides informations about added/removed relation</summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Y.AssociationId aid);

        /// <summary>Provides informations about added/removed relation</summary>
        /// <remarks>This is a workaround to ensure backward compatibility</remarks>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, System.Int32 aid);

        /// <summary>Provides informations about added/removed relation</summary>
        /// <remarks>This is a workaround to ensure backward compatibility</remarks>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, System.Int32 aid);

        /// <summary>Create an empty instance of RotationSymetricOutline</summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        X.RotationSymetricOutline Create();

        /// <summary>Create an instance of RotationSymetricOutline with initial data</summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        X.RotationSymetricOutline CreateWithInitialData(X.RotationSymetricOutline dcInitializeData);

        /// <summary>Calculation of the minimum outline length</summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetMinLength(int nOid, int nParentId, int nServerId);

        /// <summary>Calculation of the minimum outline length</summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetMinLength_Long(long nOid, long nParentId, long nServerId);

        /// <summary>Calculation of the maximum outline length</summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetMaxLength(int nOid, int nParentId, int nServerId);

        /// <summary>Calculation of the maximum outline length</summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetMaxLength_Long(long nOid, long nParentId, long nServerId);

        /// <summary>This method calculates the overall outline radius for a given length of the whole rotation symmetrical outline form</summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetRadius(int nOid, int nParentId, int nServerId, double dLength);

        /// <summary>This method calculates the overall outline radius for a given length of the whole rotation symmetrical outline form</summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetRadius_Long(long nOid, long nParentId, long nServerId, double dLength);

        /// <summary>This method calculates the overall outline radius for a given length and angle of the whole rotation symmetrical outline form</summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetOutlineRadius(int nOid, int nParentId, int nServerId, double dLength, double dAngle);

        /// <summary>This method calculates the overall outline radius for a given length and angle of the whole rotation symmetrical outline form</summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetOutlineRadius_Long(long nOid, long nParentId, long nServerId, double dLength, double dAngle);

        /// <summary>Add element</summary>
        [OperationContract(Name="InterpolationPointsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void InterpolationPointsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>Add element</summary>
        [OperationContract(Name="InterpolationPointsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void InterpolationPointsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>Remove element</summary>
        [OperationContract(Name="InterpolationPointsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void InterpolationPointsRemove(int nOid, int nParentId, int nServerId, System.Int32 nIndex);

        /// <summary>Remove element</summary>
        [OperationContract(Name="InterpolationPointsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void InterpolationPointsRemove_Long(long nOid, long nParentId, long nServerId, System.Int32 nIndex);

        /// <summary>Removes all elements from list</summary>
        [OperationContract(Name="InterpolationPointsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void InterpolationPointsClear(int nOid, int nParentId, int nServerId);

        /// <summary>Removes all elements from list</summary>
        [OperationContract(Name="InterpolationPointsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void InterpolationPointsClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>Swap a entry position</summary>
        [OperationContract(Name="InterpolationPointsSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void InterpolationPointsSwap(int nOid, int nParentId, int nServerId, System.Int32 nKey1, System.Int32 nKey2);

        /// <summary>Swap a entry position</summary>
        [OperationContract(Name="InterpolationPointsSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void InterpolationPointsSwap_Long(long nOid, long nParentId, long nServerId, System.Int32 nKey1, System.Int32 nKey2);

        /// <summary>Move a entry from one position to another</summary>
        [OperationContract(Name="InterpolationPointsMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void InterpolationPointsMove(int nOid, int nParentId, int nServerId, System.Int32 nKeyFrom, System.Int32 nKeyTo);

        /// <summary>Move a entry from one position to another</summary>
        [OperationContract(Name="InterpolationPointsMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void InterpolationPointsMove_Long(long nOid, long nParentId, long nServerId, System.Int32 nKeyFrom, System.Int32 nKeyTo);
    }
}
