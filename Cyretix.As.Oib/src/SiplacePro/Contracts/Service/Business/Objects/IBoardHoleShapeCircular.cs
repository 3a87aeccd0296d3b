/*
 * Declares the session-based WCF contract for a circular board-hole shape, with the same layout as
 * the board hole contract: objects addressed by object, parent and server id, obsolete int-id
 * operations beside _Long forms, and a SiplaceProInterfaceFault declared on every operation. Its
 * only settable property is the diameter.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// As with the board hole contract, a binding without session support is rejected.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBoardHoleShapeCircular")]
    public interface IBoardHoleShapeCircular : IChannelPing
    {
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardHoleShapeCircular Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardHoleShapeCircular Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// AssociationChanged_Int and AssociationChanged_Int_Long take the same association as an
        /// int instead.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "Create")]
        BoardHoleShapeCircular Create();

        /// <summary>
        /// The argument supplies initial values for the new shape.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "CreateWithInitialData")]
        BoardHoleShapeCircular CreateWithInitialData(BoardHoleShapeCircular dcInitializeData);

        /// <summary>
        /// The int-id form is obsolete; set_Diameter_Long also accepts ids above Int32.MaxValue.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "set_Diameter")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Diameter(int nOid, int nParentId, int nServerId, double value);

        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "set_Diameter_Long")]
        void set_Diameter_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
