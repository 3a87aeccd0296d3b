using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>This interface offers a WCF service contract for the attributes and methods of type DipAreaFixDepth</summary>
    [ServiceContractAttribute(Namespace = "http://www.oib-services.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDipAreaFixDepth", SessionMode = SessionMode.Required)]
    public interface IDipAreaFixDepth : IChannelPing
    {
        /// <summary>Get all data to build a DipAreaFixDepth object.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "Reload"),
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        DipAreaFixDepth Reload(int nOid, int nParentId, int nServerId);

        /// <summary>Get all data to build a DipAreaFixDepth object.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "Reload_Long")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        DipAreaFixDepth Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>AssociationChanged signal from server</summary>
        /// <param name="nOid">ID identifying the association</param>
        /// <param name="nParentId">ID of parent component</param>
        /// <param name="nServerId">ID of the AS2000Server instance</param>
        /// <param name="aid">Association ID</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "AssociationChanged"),
Obsolete
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>AssociationChanged signal from server</summary>
        /// <param name="nOid">ID identifying the association</param>
        /// <param name="nParentId">ID of parent component</param>
        /// <param name="nServerId">ID of the AS2000Server instance</param>
        /// <param name="aid">Association ID</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute,
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>AssociationChanged signal from server</summary>
        /// <param name="nOid">ID identifying the association</param>
        /// <param name="nParentId">ID of parent component</param>
        /// <param name="nServerId">ID of the AS2000Server instance</param>
        /// <param name="aid">Association ID</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>Create a new DipAreaFixDepth which is not yet saved in the database. Saving it in the database requires a method AssociationInsert or ObjectSave.</summary>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "Create")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        DipAreaFixDepth Create();

        /// <summary>Create a new DipAreaFixDepth which is not yet saved in the database. Saving it in the database requires a method AssociationInsert or ObjectSave. Initial data will be set by using a data contract.</summary>
        /// <param name="dcInitializeData">Data contract to initialize the new object.</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "CreateWithInitialData")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        DipAreaFixDepth CreateWithInitialData(DipAreaFixDepth dcInitializeData);

        /// <summary>Set the data of the attribute FluxThickness.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_FluxThickness"),
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_FluxThickness(int nOid, int nParentId, int nServerId, int value);

        /// <summary>Set the data of the attribute FluxThickness.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_FluxThickness_Long")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_FluxThickness_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>Get the data of the attribute DipAreaCorner1OffsetX.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "get_DipAreaCorner1OffsetX"),
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        double get_DipAreaCorner1OffsetX(int nOid, int nParentId, int nServerId);

        /// <summary>Get the data of the attribute DipAreaCorner1OffsetX.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "get_DipAreaCorner1OffsetX_Long")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        double get_DipAreaCorner1OffsetX_Long(long nOid, long nParentId, long nServerId);

        /// <summary>Set the data of the attribute DipAreaCorner1OffsetX.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_DipAreaCorner1OffsetX"),
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_DipAreaCorner1OffsetX(int nOid, int nParentId, int nServerId, double value);

        /// <summary>Set the data of the attribute DipAreaCorner1OffsetX.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_DipAreaCorner1OffsetX_Long")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_DipAreaCorner1OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>Get the data of the attribute DipAreaCorner1OffsetY.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "get_DipAreaCorner1OffsetY"),
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        double get_DipAreaCorner1OffsetY(int nOid, int nParentId, int nServerId);

        /// <summary>Get the data of the attribute DipAreaCorner1OffsetY.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "get_DipAreaCorner1OffsetY_Long")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        double get_DipAreaCorner1OffsetY_Long(long nOid, long nParentId, long nServerId);

        /// <summary>Set the data of the attribute DipAreaCorner1OffsetY.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_DipAreaCorner1OffsetY"),
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_DipAreaCorner1OffsetY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>Set the data of the attribute DipAreaCorner1OffsetY.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_DipAreaCorner1OffsetY_Long")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_DipAreaCorner1OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>Get the data of the attribute DipAreaCorner2OffsetX.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "get_DipAreaCorner2OffsetX"),
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        double get_DipAreaCorner2OffsetX(int nOid, int nParentId, int nServerId);

        /// <summary>Get the data of the attribute DipAreaCorner2OffsetX.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "get_DipAreaCorner2OffsetX_Long")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        double get_DipAreaCorner2OffsetX_Long(long nOid, long nParentId, long nServerId);

        /// <summary>Set the data of the attribute DipAreaCorner2OffsetX.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_DipAreaCorner2OffsetX"),
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_DipAreaCorner2OffsetX(int nOid, int nParentId, int nServerId, double value);

        /// <summary>Set the data of the attribute DipAreaCorner2OffsetX.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_DipAreaCorner2OffsetX_Long")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_DipAreaCorner2OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>Get the data of the attribute DipAreaCorner2OffsetY.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "get_DipAreaCorner2OffsetY"),
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        double get_DipAreaCorner2OffsetY(int nOid, int nParentId, int nServerId);

        /// <summary>Get the data of the attribute DipAreaCorner2OffsetY.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "get_DipAreaCorner2OffsetY_Long")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        double get_DipAreaCorner2OffsetY_Long(long nOid, long nParentId, long nServerId);

        /// <summary>Set the data of the attribute DipAreaCorner2OffsetY.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_DipAreaCorner2OffsetY"),
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_DipAreaCorner2OffsetY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>Set the data of the attribute DipAreaCorner2OffsetY.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_DipAreaCorner2OffsetY_Long")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_DipAreaCorner2OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

    }
}
