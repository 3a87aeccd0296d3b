/*
 * Declares the WCF service contract through which a client creates, reloads and edits a
 * next-manufactured-recipe object kept by the service. An existing object is named by the triple
 * nOid, nParentId and nServerId rather than being passed in. The create operations return a
 * NextManufacturedRecipeDataPS data contract, and its ids are then handed back to Reload, the
 * property setters, the association notifications and the two board-array editing sets. Each
 * operation that takes ids has at least one int-id form marked Obsolete and one long-id form.
 * Every operation declares SiplaceProInterfaceFault, so a failure can reach the client as a typed
 * fault rather than an untyped one.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required makes WCF reject any binding without session support when the channel
	/// or host is built, so all calls made through one proxy belong to a single session.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedRecipeDataPS")]
	public interface INextManufacturedRecipeDataPS : IChannelPing
	{
		/// <summary>
		/// The four arguments match the four setters below, so one call does the work of Create
		/// plus four setter calls. nReasonForRecipeSelection is nullable here, while
		/// set_ReasonForRecipeSelection only takes a plain int.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedRecipeDataPS CreateInitialized(string strRecipeDisplayPath, string strProductionScheduleElementID, int? nReasonForRecipeSelection, string strSetupDisplayPath);

		/// <summary>
		/// Reloads the object named by the id triple and returns a fresh data contract. Callers get
		/// a compiler warning that points them to Reload_Long, which takes the same triple widened
		/// to long.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		NextManufacturedRecipeDataPS Reload(int nOid, int nParentId, int nServerId);

		//Overload
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedRecipeDataPS Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// The bare Obsolete has no message, so the warning gives callers no hint.
		/// AssociationChanged_Int takes the same ids but passes the association as a plain int
		/// instead of an AssociationId.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// Only the three ids widen to long. The association id stays an int, just as in
		/// AssociationChanged_Int.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Takes no arguments, unlike CreateWithInitialData, which takes a filled data contract and
        /// returns the object that was created from it.
        /// </summary>
        [OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedRecipeDataPS Create();
		
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedRecipeDataPS CreateWithInitialData(NextManufacturedRecipeDataPS dcInitializeData);

		#region Property Setter Methods for INextManufacturedRecipeDataPS

		/// <summary>
		/// Each property has a pair of setters: an Obsolete int-id form and a _Long form. The
		/// explicit Name on the _Long form pins the wire operation name, so renaming the C# method
		/// would not change what clients call.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_RecipeDisplayPath(int nOid, int nParentId, int nServerId, string value);

		//Overload
		[OperationContract(Name = "set_RecipeDisplayPath_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RecipeDisplayPath_Long(long nOid, long nParentId, long nServerId, string value);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ProductionScheduleElementID(int nOid, int nParentId, int nServerId, string value);

		//Overload
		[OperationContract(Name = "set_ProductionScheduleElementID_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ProductionScheduleElementID_Long(long nOid, long nParentId, long nServerId, string value);

		/// <summary>
		/// The value is a non-nullable int, so once the reason is set, none of these setters can
		/// put it back to null, although CreateInitialized accepts null for it.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ReasonForRecipeSelection(int nOid, int nParentId, int nServerId, int value);

		//Overload
		[OperationContract(Name = "set_ReasonForRecipeSelection_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ReasonForRecipeSelection_Long(long nOid, long nParentId, long nServerId, int value);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SetupDisplayPath(int nOid, int nParentId, int nServerId, string value);

		//Overload
		[OperationContract(Name = "set_SetupDisplayPath_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SetupDisplayPath_Long(long nOid, long nParentId, long nServerId, string value);
		#endregion Property Setter Methods for INextManufacturedRecipeDataPS		
        
		/// <summary>
		/// Appends to the board array. The int-id form takes int? and the _Long form takes long?,
		/// so the element's type widens along with the ids, and null is allowed by both signatures.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void BoardArrayAdd(int nOid, int nParentId, int nServerId, int? value);

		//Overload
		[OperationContract(Name = "BoardArrayAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void BoardArrayAdd_Long(long nOid, long nParentId, long nServerId, long? value);

		/// <summary>
		/// Removes by position. nIndex stays an int even in the _Long form; only the ids widen.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void BoardArrayRemove(int nOid, int nParentId, int nServerId, int nIndex);

		[OperationContract(Name = "BoardArrayRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void BoardArrayRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

		/// <summary>
		/// Takes only the id triple and clears the whole board array.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void BoardArrayClear(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "BoardArrayClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void BoardArrayClear_Long(long nOid, long nParentId, long nServerId);
        
		/// <summary>
		/// Exchanges the entries at nKey1 and nKey2. Both keys stay int in the _Long form.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void BoardArraySwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

		[OperationContract(Name = "BoardArraySwap_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void BoardArraySwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

		/// <summary>
		/// Moves the entry at nKeyFrom to nKeyTo. As with Swap, the keys remain int while the ids
		/// widen in the _Long form.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void BoardArrayMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

		[OperationContract(Name = "BoardArrayMove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void BoardArrayMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);

		/// <summary>
		/// The Board2Array operations mirror the BoardArray set one for one, with the same
		/// parameter types. Changing one set's signatures leaves the other untouched.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void Board2ArrayAdd(int nOid, int nParentId, int nServerId, int? value);

		[OperationContract(Name = "Board2ArrayAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Board2ArrayAdd_Long(long nOid, long nParentId, long nServerId, long? value);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void Board2ArrayRemove(int nOid, int nParentId, int nServerId, int nIndex);

		[OperationContract(Name = "Board2ArrayRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Board2ArrayRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void Board2ArrayClear(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "Board2ArrayClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Board2ArrayClear_Long(long nOid, long nParentId, long nServerId);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void Board2ArraySwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

		[OperationContract(Name = "Board2ArraySwap_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Board2ArraySwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void Board2ArrayMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

        [OperationContract(Name = "Board2ArrayMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Board2ArrayMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
