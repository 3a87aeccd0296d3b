/*
 * Declares a sessionful WCF contract for a board output interlocking object. Its create, reload
 * and association operations match the input interlocking contract, but its setter is for remote
 * verification rather than position. Objects are addressed by an id, a parent id and a server id.
 * The int-id forms are obsolete, and the setter has only a long-id form.
 */
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// Because it extends IChannelPing, the members of that interface belong to this interface too.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBoardOutputInterlocking", SessionMode=SessionMode.Required)]
    public interface IBoardOutputInterlocking : IChannelPing {
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        BoardOutputInterlocking Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardOutputInterlocking Reload_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Failures that the service reports through the declared fault contract reach the client
        /// as a typed fault.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardOutputInterlocking Create();

        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardOutputInterlocking CreateWithInitialData(BoardOutputInterlocking dcInitializeData);

        /// <summary>
        /// Takes a Boolean, so remote verification is simply switched on or off for the object
        /// named by the id triple.
        /// </summary>
        [OperationContract(Name="set_RemoteVerification_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RemoteVerification_Long(long nOid, long nParentId, long nServerId, System.Boolean value);
    }
}
