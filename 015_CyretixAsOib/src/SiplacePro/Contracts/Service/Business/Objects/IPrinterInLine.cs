using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	///<summary>Allows to directly operate on the business object 'PrinterInLine'.
	///</summary>
	///<remarks>This interface acts as a facade to make a set of business object operations available for inter process communication.
	///
	///</remarks>
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterInLine")]
	public interface IPrinterInLine: IChannelPing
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
		PrinterInLine Reload(int nOid, int nParentId, int nServerId);

		///<summary>Called if a certain business object should be reloaded.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PrinterInLine Reload_Long(long nOid, long nParentId, long nServerId);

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
		/// Used internally for association changes, taking OIDs of type long; this is the overload
		/// to keep using in place of the obsolete int-based AssociationChanged and
		/// AssociationChanged_Int. The association is passed as a plain int rather than as
		/// AssociationId, so the value crosses the wire as a number and this operation does not
		/// depend on that enum type being known to the client. The OperationContract attribute
		/// gives no Name, so WCF takes the method name itself as the operation name; renaming the
		/// method changes the contract that existing clients call. Like every operation here it
		/// runs inside the required session and reports errors as SiplaceProInterfaceFault. Adding
		/// a new member to AssociationId or changing its numbering changes what a given int means,
		/// so both sides must agree on the same values.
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
		PrinterInLine Create();

		///<summary>Called to create a new business object with initialize values.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PrinterInLine CreateWithInitialData(PrinterInLine dcInitializeData);

		///<summary>Called to set value for 'InvertedOrientationInLine'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_InvertedOrientationInLine")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_InvertedOrientationInLine(int nOid, int nParentId, int nServerId, bool value);

		///<summary>Called to set value for 'InvertedOrientationInLine'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_InvertedOrientationInLine_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_InvertedOrientationInLine_Long(long nOid, long nParentId, long nServerId, bool value);

		///<summary>Called to get value for 'DeviceInLineSpecies'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_DeviceInLineSpecies_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_DeviceInLineSpecies_Int(int nOid, int nParentId, int nServerId);

		///<summary>Called to get value for 'DeviceInLineSpecies'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_DeviceInLineSpecies_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_DeviceInLineSpecies_Int_Long(long nOid, long nParentId, long nServerId);

		///<summary>Called to get value for 'InputShuttle'.
		///</summary>
		///<remarks>The value is not initialized, there are no other data requests accepted until this call is completed.
		///</remarks>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_InputShuttleNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ConveyorShuttleOption get_InputShuttleNi(int nOid, int nParentId, int nServerId);

		///<summary>Called to get value for 'InputShuttle'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_InputShuttle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ConveyorShuttleOption get_InputShuttle(int nOid, int nParentId, int nServerId);

		///<summary>Called to set value for 'InputShuttle'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_InputShuttle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_InputShuttle(int nOid, int nParentId, int nServerId, Nullable<int> value);

		///<summary>Called to set value for 'InputShuttleRef'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_InputShuttleRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_InputShuttleRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);

		///<summary>Called to get value for 'InputShuttle'.
		///</summary>
		///<remarks>The value is not initialized, there are no other data requests accepted until this call is completed.
		///</remarks>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_InputShuttleNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ConveyorShuttleOption get_InputShuttleNi_Long(long nOid, long nParentId, long nServerId);

		///<summary>Called to get value for 'InputShuttle'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_InputShuttle_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ConveyorShuttleOption get_InputShuttle_Long(long nOid, long nParentId, long nServerId);

		///<summary>Called to set value for 'InputShuttle'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_InputShuttle_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_InputShuttle_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

		///<summary>Called to set value for 'InputShuttleRef'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_InputShuttleRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_InputShuttleRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);

		///<summary>Called to get value for 'OutputShuttle'.
		///</summary>
		///<remarks>The value is not initialized, there are no other data requests accepted until this call is completed.
		///</remarks>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_OutputShuttleNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ConveyorShuttleOption get_OutputShuttleNi(int nOid, int nParentId, int nServerId);

		///<summary>Called to get value for 'OutputShuttle'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_OutputShuttle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ConveyorShuttleOption get_OutputShuttle(int nOid, int nParentId, int nServerId);

		///<summary>Called to set value for 'OutputShuttle'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_OutputShuttle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OutputShuttle(int nOid, int nParentId, int nServerId, Nullable<int> value);

		///<summary>Called to set value for 'OutputShuttleRef'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_OutputShuttleRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OutputShuttleRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);

		///<summary>Called to get value for 'OutputShuttle'.
		///</summary>
		///<remarks>The value is not initialized, there are no other data requests accepted until this call is completed.
		///</remarks>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_OutputShuttleNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ConveyorShuttleOption get_OutputShuttleNi_Long(long nOid, long nParentId, long nServerId);

		///<summary>Called to get value for 'OutputShuttle'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_OutputShuttle_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ConveyorShuttleOption get_OutputShuttle_Long(long nOid, long nParentId, long nServerId);

		///<summary>Called to set value for 'OutputShuttle'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_OutputShuttle_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OutputShuttle_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

		///<summary>Called to set value for 'OutputShuttleRef'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_OutputShuttleRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OutputShuttleRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);

		///<summary>Called to get value for 'Printer'.
		///</summary>
		///<remarks>The value is not initialized, there are no other data requests accepted until this call is completed.
		///</remarks>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_PrinterNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Printer get_PrinterNi(int nOid, int nParentId, int nServerId);

		///<summary>Called to get value for 'Printer'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_Printer")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Printer get_Printer(int nOid, int nParentId, int nServerId);

		///<summary>Called to set value for 'Printer'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_Printer")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Printer(int nOid, int nParentId, int nServerId, Nullable<int> value);

		///<summary>Called to set value for 'PrinterRef'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_PrinterRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PrinterRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);

		///<summary>Called to get value for 'PrinterRef'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_PrinterRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_PrinterRef(int nOid, int nParentId, int nServerId);

		///<summary>Called to get value for 'Printer'.
		///</summary>
		///<remarks>The value is not initialized, there are no other data requests accepted until this call is completed.
		///</remarks>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_PrinterNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Printer get_PrinterNi_Long(long nOid, long nParentId, long nServerId);

		///<summary>Called to get value for 'Printer'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_Printer_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Printer get_Printer_Long(long nOid, long nParentId, long nServerId);

		///<summary>Called to set value for 'Printer'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_Printer_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Printer_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

		///<summary>Called to set value for 'PrinterRef'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_PrinterRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PrinterRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);

		///<summary>Called to get value for 'PrinterRef'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_PrinterRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_PrinterRef_Long(long nOid, long nParentId, long nServerId);

		///<summary>Called to get value for 'PrinterSoftwareVersion'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_PrinterSoftwareVersion")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_PrinterSoftwareVersion(int nOid, int nParentId, int nServerId);

		///<summary>Called to get value for 'PrinterSoftwareVersion'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_PrinterSoftwareVersion_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_PrinterSoftwareVersion_Long(long nOid, long nParentId, long nServerId);

		///<summary>Called to get value for 'PrinterTypeName'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_PrinterTypeName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_PrinterTypeName(int nOid, int nParentId, int nServerId);

		///<summary>Called to get value for 'PrinterTypeName'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_PrinterTypeName_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_PrinterTypeName_Long(long nOid, long nParentId, long nServerId);

		///<summary>Called to get value for 'PrinterHostName'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_PrinterHostName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_PrinterHostName(int nOid, int nParentId, int nServerId);

		///<summary>Called to get value for 'PrinterHostName'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_PrinterHostName_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_PrinterHostName_Long(long nOid, long nParentId, long nServerId);

		///<summary>Called to get value for 'PrinterIPAddress'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_PrinterIPAddress")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_PrinterIPAddress(int nOid, int nParentId, int nServerId);

		///<summary>Called to get value for 'PrinterIPAddress'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_PrinterIPAddress_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_PrinterIPAddress_Long(long nOid, long nParentId, long nServerId);

		///<summary>Called to get value for 'ConveyorLaneCount'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_ConveyorLaneCount")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_ConveyorLaneCount(int nOid, int nParentId, int nServerId);

		///<summary>Called to set value for 'ConveyorLaneCount'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_ConveyorLaneCount")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ConveyorLaneCount(int nOid, int nParentId, int nServerId, int value);

		///<summary>Called to get value for 'ConveyorLaneCount'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_ConveyorLaneCount_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_ConveyorLaneCount_Long(long nOid, long nParentId, long nServerId);

		///<summary>Called to set value for 'ConveyorLaneCount'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_ConveyorLaneCount_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ConveyorLaneCount_Long(long nOid, long nParentId, long nServerId, int value);

		///<summary>Called to get value for 'ConveyorSystem'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_ConveyorSystem_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_ConveyorSystem_Int(int nOid, int nParentId, int nServerId);

		///<summary>Called to set value for 'ConveyorSystem'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_ConveyorSystem_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ConveyorSystem_Int(int nOid, int nParentId, int nServerId, int value);

		///<summary>Called to get value for 'ConveyorSystem'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_ConveyorSystem_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_ConveyorSystem_Int_Long(long nOid, long nParentId, long nServerId);

		///<summary>Called to set value for 'ConveyorSystem'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "set_ConveyorSystem_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ConveyorSystem_Int_Long(long nOid, long nParentId, long nServerId, int value);

		///<summary>Called to get value for 'SupportsTheHermesStandardWhispering'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_SupportsTheHermesStandardWhispering")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_SupportsTheHermesStandardWhispering(int nOid, int nParentId, int nServerId);

		///<summary>Called to get value for 'SupportsTheHermesStandardWhispering'.
		///</summary>
		///<remarks>In general all operations runs in the context of an existing business object and do all exception handling.
		///Activates storage of changes in current transaction before this operation is processed.
		///
		///</remarks>
		[OperationContract(Name = "get_SupportsTheHermesStandardWhispering_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_SupportsTheHermesStandardWhispering_Long(long nOid, long nParentId, long nServerId);
	}
}
