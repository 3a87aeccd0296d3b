/*
 * WCF service contract that loads attachable head type data contracts, either by path name or by
 * object id, each in a plain and an Ni form. Unlike the object contracts, it offers no setters or
 * create operations.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.Binary;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAtt" +
		"achableHeadType")]
	public interface IAttachableHeadType
	{
	
		[OperationContract(Name="Load")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AttachableHeadType Load(string strPathName);
	
		[OperationContract(Name="LoadNi")]
		[ReferencePreservingDataContractFormat()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AttachableHeadType LoadNi(string strPathName);
	
		/// <summary>
		/// A WCF contract may not publish two operations under one name, so this Load overload and
		/// the LoadNi one below go out as LoadFromId and LoadFromIdNi.
		/// </summary>
		[OperationContract(Name="LoadFromId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AttachableHeadType Load(int nOid);
	
		[OperationContract(Name="LoadFromIdNi")]
		[ReferencePreservingDataContractFormat()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AttachableHeadType LoadNi(int nOid);
	}
}
