/*
 * Declares a session-required WCF service contract that hands out PrinterType data objects, one at
 * a time by path name or by object id, or as a batch keyed by id. Any operation can report failure
 * as a typed SiplaceProInterfaceFault, and the contract also includes every operation inherited
 * from IChannelPing.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects 
{
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.Windows;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;			
	
	/// <summary>
	/// SessionMode.Required makes WCF refuse a binding that cannot carry a session when the host or
	/// channel opens, so all calls made through one proxy belong to one session.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(
		SessionMode=System.ServiceModel.SessionMode.Required, 
		Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterType")]
	public interface IPrinterType
		: Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
	
		/// <summary>
		/// A WCF contract cannot expose two operations under the same name, so each Load and LoadNi
		/// overload sets Name explicitly; without it the string and id overloads would clash and
		/// the contract would fail to load.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="Load"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterType Load(
			string strPathName
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="LoadNi"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterType LoadNi(
			string strPathName
			);
	
		/// <summary>
		/// Obsolete only raises a compiler warning in callers, so this int form stays callable on
		/// the wire as LoadFromId; Load_Long, exposed as LoadFromId_Long, takes a long id instead.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="LoadFromId"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterType Load(
			int nOid
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="LoadFromId_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterType Load_Long(
			long nOid
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="LoadFromIdNi"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterType LoadNi(
			int nOid
			);
	
		/// <summary>
		/// Long-id counterpart of the obsolete int LoadNi above, kept apart on the wire as
		/// LoadFromIdNi_Long.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="LoadFromIdNi_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterType LoadNi_Long(
			long nOid
			);
	
		/// <summary>
		/// No Name is set here, so the wire operation name is the method name LoadMultiple; results
		/// come back in a dictionary keyed by long id.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Dictionary<long, PrinterType> LoadMultiple(
			List<long> idsOfObjects
			);

}
}
