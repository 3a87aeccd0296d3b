/*
 * Declares the WCF session contract for Precedence records, each linking a predecessor and a
 * successor ComponentPlacement and carrying a precedence type, placement strings and conflict
 * values. A Precedence comes from CreateInitialized, Create or CreateWithInitialData, and every
 * later call addresses it by object id, parent id and server id. Each placement link can be read
 * as a full ComponentPlacement or as a bare reference id, and set either by a placement value or
 * by a coupler id. Every get_ and set_ operation exists twice, as an obsolete int-id form and a
 * current _Long form, under distinct operation names.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Session mode and namespace follow the position contract, so the same binding rule applies.
	/// The namespace string, like every Name value below, is part of the wire contract, and
	/// changing it breaks existing clients.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrecedence")]
	public interface IPrecedence : IChannelPing
	{

		/// <summary>
		/// Both placements are passed as int and only nPrecedenceType may be sent as null. Unlike
		/// most operations here, this one has no _Long counterpart and no Obsolete mark.
		/// </summary>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Precedence CreateInitialized(int objPredecessorComponentPlacement, int objSuccessorComponentPlacement, System.Nullable<int> nPrecedenceType);

		/// <summary>
		/// The int and long forms take the same id triple and return the same type. Only the id
		/// width and the operation name differ, and only the _Long form is free of the Obsolete
		/// mark.
		/// </summary>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Precedence Reload(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Precedence Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// The association id goes out as AssociationId here and as a plain int in the two forms
		/// below. Of the three, only AssociationChanged_Int_Long is not obsolete.
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete] void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Precedence Create();

		/// <summary>
		/// Create takes no input, while this operation sends a whole Precedence as starting data.
		/// Neither takes ids, so neither has an int/long pair, and the returned Precedence supplies
		/// the triple for every later call.
		/// </summary>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Precedence CreateWithInitialData(Precedence dcInitializeData);

		/// <summary>
		/// The type is a plain int here, so the setter cannot send null, unlike the nullable type
		/// that CreateInitialized accepts.
		/// </summary>
		[OperationContract(Name = "set_PrecedenceType")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PrecedenceType(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name = "set_PrecedenceType_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PrecedenceType_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// This getter and get_PredecessorComponentPlacement below have identical parameters and
		/// return type. Types alone cannot tell them apart; only the operation name decides which
		/// one the service runs.
		/// </summary>
		[OperationContract(Name = "get_PredecessorComponentPlacementNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ComponentPlacement get_PredecessorComponentPlacementNi(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "get_PredecessorComponentPlacementNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentPlacement get_PredecessorComponentPlacementNi_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name = "get_PredecessorComponentPlacement")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ComponentPlacement get_PredecessorComponentPlacement(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "get_PredecessorComponentPlacement_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentPlacement get_PredecessorComponentPlacement_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// The value is nullable, so a request may carry null for the placement. The int-id form
		/// takes an int placement value and the _Long form a long one, matching the width of the
		/// object triple.
		/// </summary>
		[OperationContract(Name = "set_PredecessorComponentPlacement")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PredecessorComponentPlacement(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

		[OperationContract(Name = "set_PredecessorComponentPlacement_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PredecessorComponentPlacement_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

		/// <summary>
		/// Sets the same predecessor link through a coupler id instead of a placement value, and
		/// this also accepts null. The matching Ref getters below return a plain int or long, so
		/// their result never arrives as null.
		/// </summary>
		[OperationContract(Name = "set_PredecessorComponentPlacementRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PredecessorComponentPlacementRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

		[OperationContract(Name = "set_PredecessorComponentPlacementRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PredecessorComponentPlacementRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);

		[OperationContract(Name = "get_PredecessorComponentPlacementRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_PredecessorComponentPlacementRef(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// The reference comes back as long here and as int in the obsolete form, so it widens
		/// together with the id triple.
		/// </summary>
		[OperationContract(Name = "get_PredecessorComponentPlacementRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_PredecessorComponentPlacementRef_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// The successor operations mirror the predecessor ones name for name, with the same types,
		/// nullability and int/long split.
		/// </summary>
		[OperationContract(Name = "get_SuccessorComponentPlacementNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ComponentPlacement get_SuccessorComponentPlacementNi(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "get_SuccessorComponentPlacementNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentPlacement get_SuccessorComponentPlacementNi_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name = "get_SuccessorComponentPlacement")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ComponentPlacement get_SuccessorComponentPlacement(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "get_SuccessorComponentPlacement_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentPlacement get_SuccessorComponentPlacement_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name = "set_SuccessorComponentPlacement")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SuccessorComponentPlacement(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

		[OperationContract(Name = "set_SuccessorComponentPlacement_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SuccessorComponentPlacement_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

		[OperationContract(Name = "set_SuccessorComponentPlacementRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SuccessorComponentPlacementRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

		[OperationContract(Name = "set_SuccessorComponentPlacementRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SuccessorComponentPlacementRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);

		[OperationContract(Name = "get_SuccessorComponentPlacementRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_SuccessorComponentPlacementRef(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "get_SuccessorComponentPlacementRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_SuccessorComponentPlacementRef_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Placement values are read and written as plain strings with the same int/long id split.
		/// Because string is a reference type, null can be sent in either direction.
		/// </summary>
		[OperationContract(Name = "get_PredecessorPlacement")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_PredecessorPlacement(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "get_PredecessorPlacement_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_PredecessorPlacement_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name = "set_PredecessorPlacement")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PredecessorPlacement(int nOid, int nParentId, int nServerId, string value);

		[OperationContract(Name = "set_PredecessorPlacement_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PredecessorPlacement_Long(long nOid, long nParentId, long nServerId, string value);

		[OperationContract(Name = "get_SuccessorPlacement")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_SuccessorPlacement(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "get_SuccessorPlacement_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_SuccessorPlacement_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name = "set_SuccessorPlacement")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SuccessorPlacement(int nOid, int nParentId, int nServerId, string value);

		[OperationContract(Name = "set_SuccessorPlacement_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SuccessorPlacement_Long(long nOid, long nParentId, long nServerId, string value);

		/// <summary>
		/// The list is read-only in this contract: no set_ operation exists for it, and it is
		/// returned as a string array.
		/// </summary>
		[OperationContract(Name = "get_PlacementPositionList")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string[] get_PlacementPositionList(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "get_PlacementPositionList_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string[] get_PlacementPositionList_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// ConflictNumber is typed string and has no setter here, while ConflictRow below is an int
		/// with both a getter and a setter.
		/// </summary>
		[OperationContract(Name = "get_ConflictNumber")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_ConflictNumber(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "get_ConflictNumber_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_ConflictNumber_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name = "get_ConflictRow")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_ConflictRow(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "get_ConflictRow_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_ConflictRow_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// The row is an int in both forms. Only the id triple widens to long in the _Long version,
		/// as with set_PrecedenceType.
		/// </summary>
		[OperationContract(Name = "set_ConflictRow")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ConflictRow(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name = "set_ConflictRow_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ConflictRow_Long(long nOid, long nParentId, long nServerId, int value);
	}
}
