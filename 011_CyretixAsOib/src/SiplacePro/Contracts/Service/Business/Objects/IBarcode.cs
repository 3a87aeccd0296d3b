/*
 * WCF service contract for barcode objects held by the service: creating and reloading them,
 * setting their barcode string, range end and filter, and reading the barcode string back. As in
 * the other object contracts, each call on an existing barcode names it by nOid, nParentId and
 * nServerId. The session is required, and each call may fail with SiplaceProInterfaceFault.
 */
using System;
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
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBa" +
		"rcode")]
	public interface IBarcode
	{
	
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Barcode Reload(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// Obsolete; AssociationChanged_Int carries the association as an int instead.
		/// </summary>
		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
	
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
	
		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Barcode Create();
	
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Barcode CreateWithInitialData(Barcode dcInitializeData);
	
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetValidName(int nOid, int nParentId, int nServerId, string barcodeString);
	
		/// <summary>
		/// The character comes back in the out parameter pChar, which WCF returns as part of the
		/// reply since the operation itself is void.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetIfCharUsed(int nOid, int nParentId, int nServerId, int index, out string pChar);
	
		/// <summary>
		/// SetFilterAt, SetFilterValidAt and SetFilterInvalidAt each address one filter position by
		/// index, while set_Filter replaces the whole filter as one string.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetFilterAt(int nOid, int nParentId, int nServerId, int index, string newChar);
	
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetFilterValidAt(int nOid, int nParentId, int nServerId, int index);
	
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetFilterInvalidAt(int nOid, int nParentId, int nServerId, int index);
	
		[OperationContract(Name="set_Filter")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Filter(int nOid, int nParentId, int nServerId, string value);
	
		[OperationContract(Name="set_BarcodeRangeEnd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BarcodeRangeEnd(int nOid, int nParentId, int nServerId, string value);
	
		[OperationContract(Name="set_BarcodeString")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BarcodeString(int nOid, int nParentId, int nServerId, string value);
	
		/// <summary>
		/// Creates a barcode from three strings that match the set_Filter, set_BarcodeRangeEnd and
		/// set_BarcodeString setters; of the three, only the barcode string has a getter in this
		/// contract.
		/// </summary>
		[OperationContract(Name="CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Barcode CreateInitialized(string strFilter, string strBarcodeRangeEnd, string strBarcodeString);
	
		[OperationContract(Name="get_BarcodeString")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_BarcodeString(int nOid, int nParentId, int nServerId);
	}
}
