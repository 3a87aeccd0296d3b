/*
 * Declares a sessionful WCF contract for a board input interlocking object. A client creates it,
 * reloads it, reports association changes and sets its position. Objects are addressed by an id, a
 * parent id and a server id. Most identifier-based operations keep an obsolete int form beside a
 * long form, but the position setter exists only with long ids.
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
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBoardInputInterlocking", SessionMode=SessionMode.Required)]
    public interface IBoardInputInterlocking : IChannelPing {
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        BoardInputInterlocking Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardInputInterlocking Reload_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Takes the same int association id as AssociationChanged_Int but uses long ids, so it is
        /// the form that is not obsolete.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardInputInterlocking Create();

        /// <summary>
        /// Returns an object built from the supplied data, whereas Create takes no input at all.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardInputInterlocking CreateWithInitialData(BoardInputInterlocking dcInitializeData);

        /// <summary>
        /// The name ends in _Int_Long because the value is an int while the id triple is long.
        /// There is no int-id counterpart.
        /// </summary>
        [OperationContract(Name="set_Position_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Position_Int_Long(long nOid, long nParentId, long nServerId, int value);
    }
}
