/*
 * Declares a WCF service contract for a circular board hole shape object. Through it a client
 * creates the object, reloads it, reports an association change and sets its diameter. Apart from
 * the two create operations, every call names the object by three values: its own id, a parent id
 * and a server id. Each of those operations has an obsolete int form next to a long form, so
 * callers of the int forms get compiler warnings.
 */
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Structs;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding without session support, so the calls on
    /// one proxy share one channel session.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBoardHoleShapeCircular", SessionMode=SessionMode.Required)]
    public interface IBoardHoleShapeCircular : IChannelPing {
        /// <summary>
        /// WCF needs operation names to be unique within a contract, so the explicit Name values
        /// keep Reload and Reload_Long apart on the wire. Renaming either one changes the message
        /// action and breaks existing clients.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        BoardHoleShapeCircular Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardHoleShapeCircular Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Obsolete without a message, so the warning points to no replacement. This form passes
        /// the association as AssociationId, while the _Int forms pass a plain int.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// No Name is given here, so the method name itself becomes the operation name on the wire.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardHoleShapeCircular Create();

        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardHoleShapeCircular CreateWithInitialData(BoardHoleShapeCircular dcInitializeData);

        /// <summary>
        /// Sets the diameter of the object named by the id triple. This contract puts no range on
        /// the double it passes.
        /// </summary>
        [OperationContract(Name="set_Diameter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Diameter(int nOid, int nParentId, int nServerId, System.Double value);

        [OperationContract(Name="set_Diameter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Diameter_Long(long nOid, long nParentId, long nServerId, System.Double value);
    }
}
