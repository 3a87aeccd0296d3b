/*
 * Declares a sessionful WCF service contract through which a client reads objects tied to a
 * standard feeder division: a component, its shape and an XFeederFiducial value. Every read is
 * addressed by the same triple of object id, parent id and server id. Each read comes in four
 * forms: a plain and an Ni variant, each with an int and a long signature. The int signatures are
 * marked obsolete and the _Long operations replace them. No operation declares a fault contract,
 * so server errors reach a WCF client as untyped faults.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{

	/// <summary>
	/// SessionMode.Required makes WCF reject, when the service or channel opens, any binding that
	/// cannot carry a session.
	/// </summary>
	[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStandardFeederDivision", SessionMode = SessionMode.Required)]
	public interface IStandardFeederDivision
	{

		[OperationContract(Name = "get_Component")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Component get_Component(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "get_Component_Long")]
		Component get_Component_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name = "get_ComponentNi")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Component get_ComponentNi(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "get_ComponentNi_Long")]
		Component get_ComponentNi_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name = "get_ComponentShape")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ComponentShape get_ComponentShape(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "get_ComponentShape_Long")]
		ComponentShape get_ComponentShape_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name = "get_ComponentShapeNi")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ComponentShape get_ComponentShapeNi(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "get_ComponentShapeNi_Long")]
		ComponentShape get_ComponentShapeNi_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name = "get_XFeederFiducial")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialType get_XFeederFiducial(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "get_XFeederFiducial_Long")]
		FiducialType get_XFeederFiducial_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name = "get_XFeederFiducialNi")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialType get_XFeederFiducialNi(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "get_XFeederFiducialNi_Long")]
		FiducialType get_XFeederFiducialNi_Long(long nOid, long nParentId, long nServerId);
	}
}
