using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	///<summary>Allows to directly operate on the business object 'PrinterLightingType'.
	///</summary>
	///<remarks>This interface acts as a facade to make a set of business object operations available for inter process communication.
	///
	///</remarks>
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterLightingType")]
	public interface IPrinterLightingType: IChannelPing
	{
		///<summary>Called if a certain business object should be reloaded.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		PrinterLightingType Reload(int nOid, int nParentId, int nServerId);

		///<summary>Called if a certain business object should be reloaded.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PrinterLightingType Reload_Long(long nOid, long nParentId, long nServerId);

		///<summary>Used internally for associations changes.
		///</summary>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		///<summary>Used internally for associations changes.
		///</summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// Used internally for association changes on a PrinterLightingType, taking OIDs of type
		/// long; this is the overload to keep using in place of the obsolete int-based
		/// AssociationChanged and AssociationChanged_Int. The association is passed as a plain int
		/// instead of AssociationId. Because no Name is given in OperationContract, WCF uses the
		/// method name as the operation name, so renaming it breaks existing clients. It follows
		/// the same session and fault rules as the rest of this contract.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		///<summary>Called to create a new business object.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PrinterLightingType Create();

		///<summary>Called to create a new business object with initialize values.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PrinterLightingType CreateWithInitialData(PrinterLightingType dcInitializeData);

		///<summary>Called to set value for 'Vertical'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_Vertical_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Vertical_Long(long nOid, long nParentId, long nServerId, int value);

		///<summary>Called to set value for 'Oblique'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_Oblique_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Oblique_Long(long nOid, long nParentId, long nServerId, int value);
	}
}
