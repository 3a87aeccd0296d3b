/*
 * Error codes grouped by thousand: GenericSystem at 1000, GenericBusiness at 2000, and specific
 * business errors from 2001 to 2006. Its data contract namespace is the Data one rather than one
 * matching the C# Faults namespace, and changing it alters the wire type.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults
{
	using System.Runtime.Serialization;
	
	
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public enum OptimizerErrorEnum : int
	{
		
		[EnumMember()]
		Undefined = 0,
		
		[EnumMember()]
		GenericSystem = 1000,
		
		[EnumMember()]
		GenericBusiness = 2000,
		
		[EnumMember()]
		OptimizerBusyWithJob = 2001,
		
		[EnumMember()]
		OptimizerBusyWithClusterJob = 2002,
		
		[EnumMember()]
		OptimizerBusyWithFromOtherCLient = 2003,
		
		[EnumMember()]
		SpiObjectNameNotFound = 2004,
		
		[EnumMember()]
		SpiObjectIdNotFound = 2005,
		
		[EnumMember()]
		LicenseNotAvailable = 2006,
	}
}
