/*
 * Declares the WCF contract through which a client works on one ProcessAttribute object held by
 * the service. Every operation except the two create calls names its target by the triple of
 * object id, parent id and server id. Each property value is read or written by its own call, one
 * round trip per value. Most operations come twice, once with int ids marked obsolete and once
 * with long ids, and all of them declare SiplaceProInterfaceFault as the typed fault a caller can
 * catch.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.Aspects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.Delegates;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.Architecture.Aspects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Common.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Common.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Common.Objects.Identity;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Common.Objects.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Common.Security;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Architecture.Aspects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Architecture.Delegates;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	#region Service contracts

	/// <summary>
	/// SessionMode.Required means the contract can only be exposed over a session-capable binding,
	/// so calls through one client proxy share one session. The Namespace value forms part of each
	/// operation's default action, so changing it breaks existing clients.
	/// </summary>
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProcessAttribute")]
	public interface IProcessAttribute : IChannelPing
	{
		/// <summary>
		/// Name fixes the operation's name on the wire, so the C# method can be renamed but Name
		/// cannot. The int-id form still works as an operation; Obsolete only raises a compile-time
		/// warning for callers.
		/// </summary>
		[OperationContract(Name="Reload"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Data.Business.Objects.ProcessAttribute Reload(int nOid, int nParentId, int nServerId);
		
		/// <summary>
		/// Long-id counterpart of Reload. Ids above int.MaxValue (2147483647), for example
		/// 3000000000, can only be addressed through the _Long operations.
		/// </summary>
		[OperationContract(Name="Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.ProcessAttribute Reload_Long(long nOid, long nParentId, long nServerId);
		
		/// <summary>
		/// Passes the association as an AssociationId, while the _Int variants below pass it as a
		/// plain int. Obsolete carries no message here, so callers get a warning with no hint of
		/// the replacement.
		/// </summary>
		[OperationContract(Name="AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, Data.Types.AssociationId aid);
		
		/// <summary>
		/// No Name is given, so the wire name is the method name itself.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
		
		/// <summary>
		/// Create takes no ids, while CreateWithInitialData sends a ProcessAttribute whose values
		/// travel with the request.
		/// </summary>
		[OperationContract(Name="Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.ProcessAttribute Create();
		
		[OperationContract(Name="CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.ProcessAttribute CreateWithInitialData(Data.Business.Objects.ProcessAttribute dcInitializeData);
		#region property setter
		/// <summary>
		/// The attribute type can be set in three ways: with int ids as an int or as the
		/// ProcessAttributeType enum, both obsolete, or with long ids as an int, which is the only
		/// form not marked obsolete.
		/// </summary>
		[OperationContract(Name="set_AttributeType_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_AttributeType_Int(int nOid, int nParentId, int nServerId, int value);
		[OperationContract(Name="set_AttributeType_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AttributeType_Int_Long(long nOid, long nParentId, long nServerId, int value);
		[OperationContract(Name="set_AttributeType"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_AttributeType(int nOid, int nParentId, int nServerId, ProcessAttributeType value);
		#endregion
		#region property getter/setter
		/// <summary>
		/// Each getter pairs with a setter of the same property, in an int-id form and a _Long
		/// form.
		/// </summary>
		[OperationContract(Name="get_Tag"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		String get_Tag(int nOid, int nParentId, int nServerId);
		[OperationContract(Name="set_Tag"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Tag(int nOid, int nParentId, int nServerId, String value);
		[OperationContract(Name="get_Tag_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		String get_Tag_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name="set_Tag_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Tag_Long(long nOid, long nParentId, long nServerId, String value);
		[OperationContract(Name="get_UseForLineBinding"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Boolean get_UseForLineBinding(int nOid, int nParentId, int nServerId);
		[OperationContract(Name="set_UseForLineBinding"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UseForLineBinding(int nOid, int nParentId, int nServerId, Boolean value);
		[OperationContract(Name="get_UseForLineBinding_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Boolean get_UseForLineBinding_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name="set_UseForLineBinding_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UseForLineBinding_Long(long nOid, long nParentId, long nServerId, Boolean value);
		#endregion
	}
	
	#endregion
}
