/*
 * Declares a session-bound WCF service contract for NextManufacturedBoardArrayData objects. Its
 * operations create and reload these objects, read and write their board type, and set their board
 * display path and board side produced. Existing objects are addressed by the nOid, nParentId and
 * nServerId triple, and int-addressed operations have long-addressed twins with distinct wire
 * names. Board side and board type each travel either as an int or as a typed value, through
 * separate operations. Among the long-addressed forms, only the int-valued ones carry no Obsolete
 * mark.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Session mode is Required, so the binding must support sessions. IChannelPing members are
	/// part of this contract too.
	/// </summary>
	[ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedBoardArrayData",
	     SessionMode = SessionMode.Required)]
	public interface INextManufacturedBoardArrayData: Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
		/// <summary>
		/// CreateInitialized is marked Obsolete with no message and has no long-addressed twin.
		/// objBoardSideProduced is a nullable BoardSide, so a caller may leave it unset.
		/// </summary>
		[OperationContract(Name="CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		NextManufacturedBoardArrayData CreateInitialized(String strBoardDisplayPath, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide? objBoardSideProduced);
		
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		NextManufacturedBoardArrayData Reload(int nOid, int nParentId, int nServerId);
		
		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedBoardArrayData Reload_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedBoardArrayData Create();
		
		/// <summary>
		/// Unlike CreateInitialized, which takes two separate values, this takes a whole
		/// NextManufacturedBoardArrayData as its starting data.
		/// </summary>
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedBoardArrayData CreateWithInitialData(NextManufacturedBoardArrayData dcInitializeData);

		/// <summary>
		/// Sets the board display path on the object named by the triple; value is a String.
		/// </summary>
		[OperationContract(Name="set_BoardDisplayPath")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void set_BoardDisplayPath(int nOid, int nParentId, int nServerId, String value);

		[OperationContract(Name="set_BoardDisplayPath_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BoardDisplayPath_Long(long nOid, long nParentId, long nServerId, String value);

		/// <summary>
		/// Board side is written as an int here and as a BoardSide in set_BoardSideProduced. Of all
		/// these setters, only set_BoardSideProduced_Int_Long carries no Obsolete mark.
		/// </summary>
		[OperationContract(Name="set_BoardSideProduced_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void set_BoardSideProduced_Int(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name="set_BoardSideProduced_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BoardSideProduced_Int_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// This typed BoardSide setter exists only with int addressing, so long-addressed callers
		/// pass the side as an int.
		/// </summary>
		[OperationContract(Name="set_BoardSideProduced")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void set_BoardSideProduced(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide value);

		/// <summary>
		/// TypeOfBoard is read and written both as an int, in the _Int operations, and as an
		/// ObjectServerType, in the operations without _Int.
		/// </summary>
		[OperationContract(Name="get_TypeOfBoard_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		int get_TypeOfBoard_Int(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// With get_TypeOfBoard_Long also marked Obsolete, this is the only unmarked getter, so
		/// current callers receive the board type as an int.
		/// </summary>
		[OperationContract(Name="get_TypeOfBoard_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_TypeOfBoard_Int_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name="set_TypeOfBoard_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void set_TypeOfBoard_Int(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name="set_TypeOfBoard_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TypeOfBoard_Int_Long(long nOid, long nParentId, long nServerId, int value);

		[OperationContract(Name="get_TypeOfBoard")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		ObjectServerType get_TypeOfBoard(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// This typed form with long addressing is still marked Obsolete, with no message naming a
		/// replacement.
		/// </summary>
		[OperationContract(Name="get_TypeOfBoard_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		ObjectServerType get_TypeOfBoard_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name="set_TypeOfBoard")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void set_TypeOfBoard(int nOid, int nParentId, int nServerId, ObjectServerType value);

		/// <summary>
		/// Like get_TypeOfBoard_Long, this typed long-addressed setter is marked Obsolete, which
		/// leaves set_TypeOfBoard_Int_Long as the unmarked way to write the type.
		/// </summary>
		[OperationContract(Name="set_TypeOfBoard_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void set_TypeOfBoard_Long(long nOid, long nParentId, long nServerId, ObjectServerType value);

	}
}
