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
    /// Session-bound contract for a round dip plate. It offers only create, reload and
    /// association-change operations; there are no property setters here, so property changes go
    /// through CreateWithInitialData. Objects are addressed by object id, parent id and server id.
    /// The _Long variants carry the same call with 64-bit ids and are the ones to use, while the
    /// int forms remain for older clients. The AssociationChanged_Int forms pass the association id
    /// as a plain Int32 instead of Y.AssociationId, so both ends must agree on its numeric values.
    /// </summary>
    [ServiceContract(
        SessionMode=SessionMode.Required,
        Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IRoundDipPlate")]
    public interface IRoundDipPlate : IChannelPing
    {
        /// <summary>Reload all properties of a specific RoundDipPlate</summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        X.RoundDipPlate Reload(int nOid, int nParentId, int nServerId);

        /// <summary>Reload all properties of a specific RoundDipPlate</summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        X.RoundDipPlate Reload_Long(long nOid, long nParentId, long nServerId);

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

        /// <summary>Create an empty instance of RoundDipPlate</summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        X.RoundDipPlate Create();

        /// <summary>Create an instance of RoundDipPlate with initial data</summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        X.RoundDipPlate CreateWithInitialData(X.RoundDipPlate dcInitializeData);
    }
}
