/*
 * Declares a session-bound WCF service contract whose operations act on one remote object. Every
 * call names that object by the triple nOid, nParentId and nServerId. Reads return Component data
 * objects or Int32 references, and writes take plain values or nullable Int32 identifiers. The
 * verification attributes collection is changed only through Add, Remove and Clear calls. Each
 * operation declares SiplaceProInterfaceFault, so service-side errors reach callers as typed
 * faults.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.Transactions;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Communication.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Status.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Application;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Status.Objects;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;

using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Interfaces
{
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot keep a session, so every proxy
    /// for this contract must use a session-capable binding.
    /// </summary>
    [ServiceContract(SessionMode = System.ServiceModel.SessionMode.Required, Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Interfaces/IIReserve")]
	public interface IIReserve
	{

        /// <summary>
        /// With no Name on the attribute, the wire name is the method name. pComponent and
        /// pFeederOffset are Int32? and may be sent as null, and the Boolean result is the
        /// service's reply to the assignment.
        /// </summary>
        [OperationContract]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
        System.Boolean AssignComponentAndOffset( int nOid, int nParentId, int nServerId, Int32? pComponent, Int32? pFeederOffset, System.Boolean bIsFixed );


        /// <summary>
        /// lStartTrack is a plain Int32 while pComponentShape may be sent as null; the Int32 result
        /// comes from the service using these inputs and dPickupAngle.
        /// </summary>
        [OperationContract]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
        System.Int32 GetPUPValue( int nOid, int nParentId, int nServerId, System.Int32 lStartTrack, Int32? pComponentShape, System.Double dPickupAngle );

		[OperationContract (Name = "set_ComponentIsFixed")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_ComponentIsFixed(int nOid, int nParentId, int nServerId, System.Boolean value);


		/// <summary>
		/// set_CycleTime and set_HeadWaitTime take Int32 values. IIReserveType has operations with
		/// the same names, and only the contract namespace keeps them apart on the wire.
		/// </summary>
		[OperationContract (Name = "set_CycleTime")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_CycleTime(int nOid, int nParentId, int nServerId, System.Int32 value);


		[OperationContract (Name = "set_HeadWaitTime")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_HeadWaitTime(int nOid, int nParentId, int nServerId, System.Int32 value);


		/// <summary>
		/// Differs from get_Component only by ReferencePreservingDataContractFormat, which changes
		/// how the returned Component is serialized. The two need distinct Name values because WCF
		/// requires unique operation names within one contract.
		/// </summary>
		[OperationContract (Name = "get_ComponentNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		Component get_ComponentNi(int nOid, int nParentId, int nServerId);


		[OperationContract (Name = "get_Component")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		Component get_Component(int nOid, int nParentId, int nServerId);


		/// <summary>
		/// Returns an Int32 in place of the Component object that get_Component yields.
		/// </summary>
		[OperationContract (Name = "get_ComponentRef")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		System.Int32 get_ComponentRef(int nOid, int nParentId, int nServerId);


		[OperationContract (Name = "get_ComponentObjectNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		Component get_ComponentObjectNi(int nOid, int nParentId, int nServerId);


		[OperationContract (Name = "get_ComponentObject")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		Component get_ComponentObject(int nOid, int nParentId, int nServerId);


		/// <summary>
		/// set_ComponentObject and set_ComponentObjectRef both take an Int32?, so null can be sent.
		/// The Ref form names its argument nCouplerOid, and get_ComponentObjectRef reads an Int32
		/// back.
		/// </summary>
		[OperationContract (Name = "set_ComponentObject")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_ComponentObject(int nOid, int nParentId, int nServerId, Int32? value);


		[OperationContract (Name = "set_ComponentObjectRef")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_ComponentObjectRef(int nOid, int nParentId, int nServerId, Int32? nCouplerOid);


		[OperationContract (Name = "get_ComponentObjectRef")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		System.Int32 get_ComponentObjectRef(int nOid, int nParentId, int nServerId);


		/// <summary>
		/// The _Int calls take the key as a plain Int32, whereas the obsolete
		/// VerificationAttributesAdd and VerificationAttributesRemove take a
		/// VerificationAttributeType. value1 is Int32? and may be null.
		/// </summary>
		[OperationContract (Name = "VerificationAttributes_IntAdd")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void VerificationAttributes_IntAdd(int nOid, int nParentId, int nServerId, System.Int32 key1, Int32? value1);


		/// <summary>
		/// Remove takes only key1, so a single entry is identified by its key alone.
		/// </summary>
		[OperationContract (Name = "VerificationAttributes_IntRemove")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void VerificationAttributes_IntRemove(int nOid, int nParentId, int nServerId, System.Int32 key1);


		[OperationContract (Name = "VerificationAttributes_IntClear")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void VerificationAttributes_IntClear(int nOid, int nParentId, int nServerId);


		/// <summary>
		/// Obsolete() with no message only raises a compiler warning for callers; the operation
		/// stays reachable under its wire name.
		/// </summary>
		[OperationContract (Name = "VerificationAttributesAdd")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		void VerificationAttributesAdd(int nOid, int nParentId, int nServerId, VerificationAttributeType key1, Int32? value1);


		[OperationContract (Name = "VerificationAttributesRemove")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		void VerificationAttributesRemove(int nOid, int nParentId, int nServerId, VerificationAttributeType key1);


		/// <summary>
		/// Takes no key and carries no Obsolete attribute, so it stays usable alongside
		/// VerificationAttributes_IntClear.
		/// </summary>
		[OperationContract (Name = "VerificationAttributesClear")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void VerificationAttributesClear(int nOid, int nParentId, int nServerId);

	}
}
