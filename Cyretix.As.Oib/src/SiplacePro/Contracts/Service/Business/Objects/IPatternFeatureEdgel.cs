/*
 * Declares a session-bound WCF service contract for reloading, creating and editing a
 * PatternFeatureEdgel: its X and Y offset, angle, a string of vision-internal properties and two
 * drawing line dimensions. Every operation except the two create calls has at least one obsolete
 * Int32-identifier form and a _Long form with Int64 identifiers. Only the identifiers widen in the
 * _Long forms; property values keep their type. Each operation declares SiplaceProInterfaceFault
 * as its typed fault.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required restricts the contract to bindings that support sessions. The Namespace
    /// is part of each action, so changing it breaks deployed clients.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPatternFeatureEdgel", SessionMode = SessionMode.Required)]
    public interface IPatternFeatureEdgel : IChannelPing
    {
        /// <summary>
        /// The Name attribute pins the wire operation name; renaming the C# method is wire-safe
        /// only while Name is unchanged.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PatternFeatureEdgel Reload(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);
        
        /// <summary>
        /// Returns the PatternFeatureEdgel data contract for the object picked by the three Int64
        /// identifiers.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PatternFeatureEdgel Reload_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
        
        /// <summary>
        /// Takes an AssociationId and is marked Obsolete with no message, so the warning names no
        /// replacement; the _Int variants below carry the association as a plain Int32.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId,  AssociationId aid);
        
        
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId,  System.Int32 aid);
        
        /// <summary>
        /// Without an explicit Name, the wire name is the method name; only the identifiers widen,
        /// and aid stays Int32.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 aid);

        /// <summary>
        /// Create needs no identifiers and returns a new PatternFeatureEdgel, which is why it has
        /// no Int32/Int64 pair.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PatternFeatureEdgel Create();
        
        /// <summary>
        /// dcInitializeData travels to the service and a PatternFeatureEdgel comes back, so the
        /// data contract must serialize the same way in both directions.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PatternFeatureEdgel CreateWithInitialData(PatternFeatureEdgel dcInitializeData);

        /// <summary>
        /// Each setter is a void call: the three identifiers pick the object and value is the new
        /// property value, so failure reaches the caller only as the declared fault.
        /// </summary>
        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, double value);
        
        [OperationContract(Name = "set_OffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, double value);

        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, double value);
        
        [OperationContract(Name = "set_OffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, double value);

        /// <summary>
        /// The angle is passed as a double in both forms; the contract sets no unit or range for
        /// it.
        /// </summary>
        [OperationContract(Name = "set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, double value);
        
        [OperationContract(Name = "set_Angle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, double value);

        /// <summary>
        /// The only string-valued setter in this contract; a null string is not excluded at the
        /// contract level.
        /// </summary>
        [OperationContract(Name = "set_VisionInternalProperties")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VisionInternalProperties(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, string value);
        
        [OperationContract(Name = "set_VisionInternalProperties_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VisionInternalProperties_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, string value);

        /// <summary>
        /// Both drawing dimensions are doubles, and the _Long forms change only the identifier
        /// types.
        /// </summary>
        [OperationContract(Name = "set_DrawLineWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DrawLineWidth(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, double value);
        
        [OperationContract(Name = "set_DrawLineWidth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DrawLineWidth_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, double value);

        /// <summary>
        /// Same shape as set_DrawLineWidth: the obsolete form uses Int32 identifiers, and
        /// set_DrawLineLength_Long below uses Int64 identifiers.
        /// </summary>
        [OperationContract(Name = "set_DrawLineLength")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DrawLineLength(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, double value);
        
        [OperationContract(Name = "set_DrawLineLength_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DrawLineLength_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, double value);
	}
}
