/*
 * Declares the session-bound WCF contract for nozzle cross-section objects, whose settable
 * properties are a shape, inner and outer width and length, and a separation number. A client
 * obtains a NozzleCrossSection data contract from Create, CreateWithInitialData or the obsolete
 * CreateInitialized. It then sets each property through its own set_ operation, addressed by nOid,
 * nParentId and nServerId. The contract declares no getters, so Reload is the only operation here
 * that returns an existing instance's data.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleCrossSection", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface INozzleCrossSection
    {
        /// <summary>
        /// Obsolete without a message. Every initial value is nullable, and the shape travels as
        /// the NozzleCrossSectionShape enum.
        /// </summary>
        [System.ObsoleteAttribute]
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCrossSection CreateInitialized(System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.NozzleCrossSectionShape> objShape, System.Nullable<double> dInnerWidth, System.Nullable<double> dInnerLength, System.Nullable<double> dOuterWidth, System.Nullable<double> dOuterLength, System.Nullable<int> nSeparationNumber);

        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCrossSection Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Obsolete in favour of nothing stated. AssociationChanged_Int below carries the
        /// association as a plain int instead of AssociationId.
        /// </summary>
        [System.ObsoleteAttribute]
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// With no Name given, the wire name is the method name itself.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCrossSection Create();

        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCrossSection CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCrossSection dcInitializeData);

        /// <summary>
        /// Carries the shape as a plain int and is the non-obsolete counterpart of set_Shape, which
        /// takes the NozzleCrossSectionShape enum.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Shape_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Shape_Int(int nOid, int nParentId, int nServerId, int value);

        [System.ObsoleteAttribute]
        [System.ServiceModel.OperationContractAttribute(Name="set_Shape")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Shape(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.NozzleCrossSectionShape value);

        /// <summary>
        /// Each dimension setter takes one non-nullable double, so through these operations a value
        /// can only be replaced, never sent as null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InnerWidth")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InnerWidth(int nOid, int nParentId, int nServerId, double value);

        [System.ServiceModel.OperationContractAttribute(Name="set_InnerLength")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InnerLength(int nOid, int nParentId, int nServerId, double value);

        [System.ServiceModel.OperationContractAttribute(Name="set_OuterWidth")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OuterWidth(int nOid, int nParentId, int nServerId, double value);

        [System.ServiceModel.OperationContractAttribute(Name="set_OuterLength")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OuterLength(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// SeparationNumber is a plain int here but nullable in CreateInitialized.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SeparationNumber")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SeparationNumber(int nOid, int nParentId, int nServerId, int value);
    }
}
