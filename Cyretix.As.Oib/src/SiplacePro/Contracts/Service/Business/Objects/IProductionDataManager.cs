/*
 * Declares a WCF service contract that requires a session. It loads a ProductionDataManager by
 * numeric id and stores and reads back several kinds of record: the last setup download per
 * station, an optimized recipe timestamp per recipe, next-manufactured data per line, and the last
 * recipe download per station and lane. Most records use a Put/Get pair in which the Get returns
 * the Put's fields as out parameters plus a bool. Many operations have a _Long twin that widens
 * the identity to long. The recipe download grows through numbered versions, each adding trailing
 * fields. Every operation declares SiplaceProInterfaceFault, so the service can report failures to
 * clients as a typed fault.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Sessionful like the other contracts. Out parameters travel in the reply message, and
	/// parameter names become its element names. Renaming one changes the wire format even though
	/// C# callers still compile.
	/// </summary>
	[ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProductionDataManager", SessionMode = SessionMode.Required)]
	public interface IProductionDataManager
	{
		/// <summary>
		/// Exposed as LoadFromId so the name cannot clash with another Load. LoadNi differs only by
		/// ReferencePreservingDataContractFormat.
		/// </summary>
		[OperationContract(Name = "LoadFromId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
	    ProductionDataManager Load(
			int nOid);

		/// <summary>
		/// The explicit Name makes the wire operation LoadFromIdNi, not LoadNi. Renaming this C#
		/// method leaves the wire name unchanged, but changing Name breaks clients that call the
		/// operation by that name.
		/// </summary>
		[OperationContract(Name = "LoadFromIdNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[ReferencePreservingDataContractFormat]
		ProductionDataManager LoadNi(
			int nOid);

		/// <summary>
		/// This is the long-id form of LoadNi, with wire name LoadFromIdNi_Long. Load itself takes
		/// only an int, so a caller whose id exceeds int.MaxValue (2,147,483,647) can load only
		/// through this reference-preserving variant.
		/// </summary>
		[OperationContract(Name="LoadFromIdNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[ReferencePreservingDataContractFormat]
		ProductionDataManager LoadNi_Long(
			long nOid);

		/// <summary>
		/// Writes the last setup download for one station. GetLastDownloadSetup returns the same
		/// fields in the same order, so a field added here must be added there too.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutLastDownloadSetup(
			int? pStationIdentity,
			DateTime dateDownloadTimeStamp,
			string bstrMachineID,
			string bstrLineDisplayPath,
			double dLineTimestamp,
			string bstrSetupDisplayPath,
			double dSetupTimestamp,
			double dVisionBlobTimestamp,
			string bstrLineControlServerIdent,
			string bstrStationDataGUID);

		/// <summary>
		/// This has the same field list as PutLastDownloadSetup, with the station identity widened
		/// to long?. The field-order rule for that pair therefore applies to all four setup
		/// operations. A field added to one must go into all four so that int and long callers stay
		/// equal.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutLastDownloadSetup_Long(
			long? pStationIdentity,
			DateTime dateDownloadTimeStamp,
			string bstrMachineID,
			string bstrLineDisplayPath,
			double dLineTimestamp,
			string bstrSetupDisplayPath,
			double dSetupTimestamp,
			double dVisionBlobTimestamp,
			string bstrLineControlServerIdent,
			string bstrStationDataGUID);

		/// <summary>
		/// pStationIdentity is nullable and may arrive as nil.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool GetLastDownloadSetup(
			int? pStationIdentity,
			out DateTime pdateDownloadTimeStamp,
			out string pbstrMachineID,
			out string pbstrLineDisplayPath,
			out double pdLineTimestamp,
			out string pbstrSetupDisplayPath,
			out double pdSetupTimestamp,
			out double pdVisionBlobTimestamp,
			out string pbstrLineControlServerIdent,
			out string pbstrStationDataGUID);

		/// <summary>
		/// The reply carries every out value plus the bool result. C# requires an implementation to
		/// assign each out parameter before any normal return, so the reply holds values even when
		/// the bool is false. The contract leaves what those values mean in that case to the
		/// implementation.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool GetLastDownloadSetup_Long(
			long? pStationIdentity,
			out DateTime pdateDownloadTimeStamp,
			out string pbstrMachineID,
			out string pbstrLineDisplayPath,
			out double pdLineTimestamp,
			out string pbstrSetupDisplayPath,
			out double pdSetupTimestamp,
			out double pdVisionBlobTimestamp,
			out string pbstrLineControlServerIdent,
			out string pbstrStationDataGUID);

		/// <summary>
		/// Paired with GetOptimizedRecipe. Only the recipe timestamp is stored per recipe identity.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutOptimizedRecipe(
			int? pRecipeIdentity, 
			double dRecipeTimestamp);

		/// <summary>
		/// This is the long form of PutOptimizedRecipe. Only the identity widens; the timestamp
		/// stays a double. A recipe identity outside the int range can be written only through this
		/// method.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutOptimizedRecipe_Long(
			long? pRecipeIdentity, 
			double dRecipeTimestamp);

		/// <summary>
		/// The stored timestamp comes back through pdRecipeTimestamp alongside the bool. The out
		/// rule of C# means a value is always sent on normal return, so callers should check the
		/// bool before trusting the timestamp.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool GetOptimizedRecipe(
			int? pRecipeIdentity,
			out double pdRecipeTimestamp);

		/// <summary>
		/// This is the read side for PutOptimizedRecipe_Long. It takes a nullable long identity and
		/// has the same output shape as GetOptimizedRecipe.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool GetOptimizedRecipe_Long(
			long? pRecipeIdentity,
			out double pdRecipeTimestamp);

		/// <summary>
		/// No explicit Name, so the wire name is the method name. Renaming the method renames the
		/// operation.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedData GetNextManufacturedData(
			int? pLineIdentity);

		/// <summary>
		/// This is the long form of GetNextManufacturedData. It returns the NextManufacturedData
		/// data contract object rather than out parameters, so adding data means changing that
		/// type, not this signature.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedData GetNextManufacturedData_Long(
			long? pLineIdentity);

		/// <summary>
		/// Both arguments are nullable ints, and either may be sent as nil. Put takes a single
		/// id-like value while Get returns a NextManufacturedData object, so this pair is not
		/// symmetric field for field like the download pairs.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutNextManufacturedData(
			int? pLineIdentity, 
			int? pNextManufacturedData);

		/// <summary>
		/// Both the line identity and the next-manufactured value widen to long?, unlike the recipe
		/// _Long variants, where only the station identity widens.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutNextManufacturedData_Long(
			long? pLineIdentity, 
			long? pNextManufacturedData);

		/// <summary>
		/// The enum-typed recipe operations are obsolete and replaced by the _Int versions below,
		/// which pass lane type and conveyor mode as int. Obsolete only warns at compile time, so
		/// they remain on the wire and still serve older clients.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void PutLastDownloadRecipe(
			int? pStationIdentity,
			ConveyorLaneType nConveyorLaneType, 
			DateTime dateDownloadTimeStamp,
			string bstrRecipeDisplayPath,
			double dRecipeTimestamp,
			string bstrProductionScheduleDisplayName, 
			string bstrProductionScheduleElementID,
			string bstrJobDisplayName,
			string bstrLineDisplayName,
			string bstrStationDataGUID);

		/// <summary>
		/// This is the read side of version 1, keyed by station and a ConveyorLaneType enum value.
		/// Under data contract serialization an enum travels as a member name, so a value outside
		/// the declared members cannot be sent. The _Int twins carry any int.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        bool GetLastDownloadRecipe(
			int? pStationIdentity,
			ConveyorLaneType nConveyorLaneType, 
			out DateTime pdateDownloadTimeStamp,
			out string pbstrRecipeDisplayPath,
			out double pdRecipeTimestamp,
			out string pbstrProductionScheduleDisplayName,
			out string pbstrProductionScheduleElementID,
			out string pbstrJobDisplayName,
			out string pbstrLineDisplayName,
			out string pbstrStationDataGUID);

		/// <summary>
		/// Version 2 keeps every version 1 argument in place and appends bstrLineJobGUID.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void PutLastDownloadRecipe2(
			int? pStationIdentity,
			ConveyorLaneType nConveyorLaneType, 
			DateTime dateDownloadTimeStamp,
			string bstrRecipeDisplayPath,
			double dRecipeTimestamp,
			string bstrProductionScheduleDisplayName, 
			string bstrProductionScheduleElementID,
			string bstrJobDisplayName,
			string bstrLineDisplayName,
			string bstrStationDataGUID,
			string bstrLineJobGUID);

		/// <summary>
		/// The reply adds pbstrLineJobGUID as its last element after the version 1 fields. A client
		/// that calls GetLastDownloadRecipe never receives that value.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        bool GetLastDownloadRecipe2(
			int? pStationIdentity,
			ConveyorLaneType nConveyorLaneType, 
			out DateTime pdateDownloadTimeStamp,
			out string pbstrRecipeDisplayPath,
			out double pdRecipeTimestamp,
			out string pbstrProductionScheduleDisplayName,
			out string pbstrProductionScheduleElementID,
			out string pbstrJobDisplayName,
			out string pbstrLineDisplayName,
			out string pbstrStationDataGUID,
			out string pbstrLineJobGUID);

		/// <summary>
		/// Version 3 appends bIsStopped, bIsDeactivated and the conveyor mode to the version 2
		/// arguments.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void PutLastDownloadRecipe3(
			int? pStationIdentity,
			ConveyorLaneType nConveyorLaneType,
			DateTime dateDownloadTimeStamp,
			string bstrRecipeDisplayPath,
			double dRecipeTimestamp,
			string bstrProductionScheduleDisplayName,
			string bstrProductionScheduleElementID,
			string bstrJobDisplayName,
			string bstrLineDisplayName,
			string bstrStationDataGUID,
			string bstrLineJobGUID,
			bool bIsStopped, 
			bool bIsDeactivated,
			ConveyorMode nConveyorMode);

		/// <summary>
		/// Conveyor mode comes back as the ConveyorMode enum. GetLastDownloadRecipe3_Int returns
		/// the same field as an int for the same station and lane inputs.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        bool GetLastDownloadRecipe3(
			int? pStationIdentity,
			ConveyorLaneType nConveyorLaneType, 
			out DateTime pdateDownloadTimeStamp,
			out string pbstrRecipeDisplayPath,
			out double pdRecipeTimestamp,
			out string pbstrProductionScheduleDisplayName,
			out string pbstrProductionScheduleElementID,
			out string pbstrJobDisplayName,
			out string pbstrLineDisplayName,
			out string pbstrStationDataGUID,
			out string pbstrLineJobGUID,
			out bool pbIsStopped,
			out bool pbIsDeactivated,
			out ConveyorMode nConveyorMode);

		/// <summary>
		/// Same arguments as PutLastDownloadRecipe, with nConveyorLaneType as int. Each _Int
		/// version mirrors its obsolete twin field for field.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutLastDownloadRecipe_Int(
			int? pStationIdentity,
			int nConveyorLaneType,
			DateTime dateDownloadTimeStamp,
			string bstrRecipeDisplayPath,
			double dRecipeTimestamp,
			string bstrProductionScheduleDisplayName,
			string bstrProductionScheduleElementID,
			string bstrJobDisplayName,
			string bstrLineDisplayName,
			string bstrStationDataGUID);

		/// <summary>
		/// Only the station identity widens to long?. nConveyorLaneType stays an int in every _Long
		/// recipe variant, so lane values have the same range for int and long callers.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutLastDownloadRecipe_Int_Long(
			long? pStationIdentity,
			int nConveyorLaneType,
			DateTime dateDownloadTimeStamp,
			string bstrRecipeDisplayPath,
			double dRecipeTimestamp,
			string bstrProductionScheduleDisplayName,
			string bstrProductionScheduleElementID,
			string bstrJobDisplayName,
			string bstrLineDisplayName,
			string bstrStationDataGUID);

		/// <summary>
		/// The station and the lane number are both inputs; the lane is a plain int that this
		/// contract does not range-check. The eight out values follow the order of
		/// PutLastDownloadRecipe_Int's arguments after the lane.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool GetLastDownloadRecipe_Int(
			int? pStationIdentity,
			int nConveyorLaneType,
			out DateTime pdateDownloadTimeStamp,
			out string pbstrRecipeDisplayPath,
			out double pdRecipeTimestamp,
			out string pbstrProductionScheduleDisplayName,
			out string pbstrProductionScheduleElementID,
			out string pbstrJobDisplayName,
			out string pbstrLineDisplayName,
			out string pbstrStationDataGUID);

		/// <summary>
		/// This is the long-identity read side of version 1 in int form. Its reply elements match
		/// GetLastDownloadRecipe_Int.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool GetLastDownloadRecipe_Int_Long(
			long? pStationIdentity,
			int nConveyorLaneType,
			out DateTime pdateDownloadTimeStamp,
			out string pbstrRecipeDisplayPath,
			out double pdRecipeTimestamp,
			out string pbstrProductionScheduleDisplayName,
			out string pbstrProductionScheduleElementID,
			out string pbstrJobDisplayName,
			out string pbstrLineDisplayName,
			out string pbstrStationDataGUID);

		/// <summary>
		/// This interface declares version 2 only with an int? station identity. A caller holding a
		/// long identity must write through the _Long forms of version 1, 3, 4 or 5 instead.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutLastDownloadRecipe2_Int(
			int? pStationIdentity,
			int nConveyorLaneType,
			DateTime dateDownloadTimeStamp,
			string bstrRecipeDisplayPath,
			double dRecipeTimestamp,
			string bstrProductionScheduleDisplayName,
			string bstrProductionScheduleElementID,
			string bstrJobDisplayName,
			string bstrLineDisplayName,
			string bstrStationDataGUID,
			string bstrLineJobGUID);

		/// <summary>
		/// This returns nine out values: the eight of version 1 followed by pbstrLineJobGUID. The
		/// lane is passed as an int, as in every _Int method.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool GetLastDownloadRecipe2_Int(
			int? pStationIdentity,
			int nConveyorLaneType,
			out DateTime pdateDownloadTimeStamp,
			out string pbstrRecipeDisplayPath,
			out double pdRecipeTimestamp,
			out string pbstrProductionScheduleDisplayName,
			out string pbstrProductionScheduleElementID,
			out string pbstrJobDisplayName,
			out string pbstrLineDisplayName,
			out string pbstrStationDataGUID,
			out string pbstrLineJobGUID);

		/// <summary>
		/// This adds bIsStopped, bIsDeactivated and an int nConveyorMode to the version 2 list. The
		/// enum twin PutLastDownloadRecipe3 sends the same values, with conveyor mode typed as
		/// ConveyorMode.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutLastDownloadRecipe3_Int(
			int? pStationIdentity,
			int nConveyorLaneType,
			DateTime dateDownloadTimeStamp,
			string bstrRecipeDisplayPath,
			double dRecipeTimestamp,
			string bstrProductionScheduleDisplayName,
			string bstrProductionScheduleElementID,
			string bstrJobDisplayName,
			string bstrLineDisplayName,
			string bstrStationDataGUID,
			string bstrLineJobGUID,
			bool bIsStopped,
			bool bIsDeactivated,
			int nConveyorMode);

		/// <summary>
		/// This is the long-identity form of PutLastDownloadRecipe3_Int. Both nConveyorLaneType and
		/// nConveyorMode stay int, so only the station identity's range changes.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutLastDownloadRecipe3_Int_Long(
			long? pStationIdentity,
			int nConveyorLaneType,
			DateTime dateDownloadTimeStamp,
			string bstrRecipeDisplayPath,
			double dRecipeTimestamp,
			string bstrProductionScheduleDisplayName,
			string bstrProductionScheduleElementID,
			string bstrJobDisplayName,
			string bstrLineDisplayName,
			string bstrStationDataGUID,
			string bstrLineJobGUID,
			bool bIsStopped,
			bool bIsDeactivated,
			int nConveyorMode);

		/// <summary>
		/// The last out parameter lacks the p prefix of its neighbours. Its name is still the reply
		/// element name, so it must stay as it is.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool GetLastDownloadRecipe3_Int(
			int? pStationIdentity,
			int nConveyorLaneType,
			out DateTime pdateDownloadTimeStamp,
			out string pbstrRecipeDisplayPath,
			out double pdRecipeTimestamp,
			out string pbstrProductionScheduleDisplayName,
			out string pbstrProductionScheduleElementID,
			out string pbstrJobDisplayName,
			out string pbstrLineDisplayName,
			out string pbstrStationDataGUID,
			out string pbstrLineJobGUID,
			out bool pbIsStopped,
			out bool pbIsDeactivated,
			out int nConveyorMode);

		/// <summary>
		/// This returns the same twelve out values as GetLastDownloadRecipe3_Int, including the
		/// unprefixed nConveyorMode reply element, but for a long? station identity.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool GetLastDownloadRecipe3_Int_Long(
			long? pStationIdentity,
			int nConveyorLaneType,
			out DateTime pdateDownloadTimeStamp,
			out string pbstrRecipeDisplayPath,
			out double pdRecipeTimestamp,
			out string pbstrProductionScheduleDisplayName,
			out string pbstrProductionScheduleElementID,
			out string pbstrJobDisplayName,
			out string pbstrLineDisplayName,
			out string pbstrStationDataGUID,
			out string pbstrLineJobGUID,
			out bool pbIsStopped,
			out bool pbIsDeactivated,
			out int nConveyorMode);

		/// <summary>
		/// Version 4 exists only in int form and appends recipeDownloadTeachMode after
		/// nConveyorMode.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutLastDownloadRecipe4(
			int? pStationIdentity,
			int nConveyorLaneType,
			DateTime dateDownloadTimeStamp,
			string bstrRecipeDisplayPath,
			double dRecipeTimestamp,
			string bstrProductionScheduleDisplayName,
			string bstrProductionScheduleElementID,
			string bstrJobDisplayName,
			string bstrLineDisplayName,
			string bstrStationDataGUID,
			string bstrLineJobGUID,
			bool bIsStopped,
			bool bIsDeactivated,
			int nConveyorMode,
			int recipeDownloadTeachMode);

		/// <summary>
		/// This is the long-identity form of PutLastDownloadRecipe4. Its fifteen arguments line up
		/// with GetLastDownloadRecipe4_Long's inputs and outputs in the same order.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutLastDownloadRecipe4_Long(
			long? pStationIdentity,
			int nConveyorLaneType,
			DateTime dateDownloadTimeStamp,
			string bstrRecipeDisplayPath,
			double dRecipeTimestamp,
			string bstrProductionScheduleDisplayName,
			string bstrProductionScheduleElementID,
			string bstrJobDisplayName,
			string bstrLineDisplayName,
			string bstrStationDataGUID,
			string bstrLineJobGUID,
			bool bIsStopped,
			bool bIsDeactivated,
			int nConveyorMode,
			int recipeDownloadTeachMode);

		/// <summary>
		/// This returns thirteen out values, ending with recipeDownloadTeachMode. That name has no
		/// p prefix, like nConveyorMode, and it is likewise the reply element name, so it must keep
		/// its exact spelling.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool GetLastDownloadRecipe4(
			int? pStationIdentity,
			int nConveyorLaneType,
			out DateTime pdateDownloadTimeStamp,
			out string pbstrRecipeDisplayPath,
			out double pdRecipeTimestamp,
			out string pbstrProductionScheduleDisplayName,
			out string pbstrProductionScheduleElementID,
			out string pbstrJobDisplayName,
			out string pbstrLineDisplayName,
			out string pbstrStationDataGUID,
			out string pbstrLineJobGUID,
			out bool pbIsStopped,
			out bool pbIsDeactivated,
			out int nConveyorMode,
			out int recipeDownloadTeachMode);

		/// <summary>
		/// This is the long-identity read side of version 4. Apart from the station identity type,
		/// it returns the same thirteen values as GetLastDownloadRecipe4.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool GetLastDownloadRecipe4_Long(
			long? pStationIdentity,
			int nConveyorLaneType,
			out DateTime pdateDownloadTimeStamp,
			out string pbstrRecipeDisplayPath,
			out double pdRecipeTimestamp,
			out string pbstrProductionScheduleDisplayName,
			out string pbstrProductionScheduleElementID,
			out string pbstrJobDisplayName,
			out string pbstrLineDisplayName,
			out string pbstrStationDataGUID,
			out string pbstrLineJobGUID,
			out bool pbIsStopped,
			out bool pbIsDeactivated,
			out int nConveyorMode,
			out int recipeDownloadTeachMode);

		/// <summary>
		/// Version 5 appends recipeDownloadMode. Each version is the previous argument list plus
		/// trailing fields, so an earlier version must stay unchanged for clients built against it.
		/// New fields go into a new version.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutLastDownloadRecipe5(
			int? pStationIdentity,
			int nConveyorLaneType,
			DateTime dateDownloadTimeStamp,
			string bstrRecipeDisplayPath,
			double dRecipeTimestamp,
			string bstrProductionScheduleDisplayName,
			string bstrProductionScheduleElementID,
			string bstrJobDisplayName,
			string bstrLineDisplayName,
			string bstrStationDataGUID,
			string bstrLineJobGUID,
			bool bIsStopped,
			bool bIsDeactivated,
			int nConveyorMode,
			int recipeDownloadTeachMode,
			int recipeDownloadMode);

		/// <summary>
		/// This takes sixteen arguments: the long? station, the int lane, and the fourteen record
		/// fields of version 5, ending with recipeDownloadTeachMode and recipeDownloadMode. They
		/// are read back by GetLastDownloadRecipe5_Long.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutLastDownloadRecipe5_Long(
			long? pStationIdentity,
			int nConveyorLaneType,
			DateTime dateDownloadTimeStamp,
			string bstrRecipeDisplayPath,
			double dRecipeTimestamp,
			string bstrProductionScheduleDisplayName,
			string bstrProductionScheduleElementID,
			string bstrJobDisplayName,
			string bstrLineDisplayName,
			string bstrStationDataGUID,
			string bstrLineJobGUID,
			bool bIsStopped,
			bool bIsDeactivated,
			int nConveyorMode,
			int recipeDownloadTeachMode,
			int recipeDownloadMode);

		/// <summary>
		/// Returns the same fields as PutLastDownloadRecipe5 in the same order, for the station and
		/// lane given.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool GetLastDownloadRecipe5(
			int? pStationIdentity,
			int nConveyorLaneType,
			out DateTime pdateDownloadTimeStamp,
			out string pbstrRecipeDisplayPath,
			out double pdRecipeTimestamp,
			out string pbstrProductionScheduleDisplayName,
			out string pbstrProductionScheduleElementID,
			out string pbstrJobDisplayName,
			out string pbstrLineDisplayName,
			out string pbstrStationDataGUID,
			out string pbstrLineJobGUID,
			out bool pbIsStopped,
			out bool pbIsDeactivated,
			out int nConveyorMode,
			out int recipeDownloadTeachMode,
			out int recipeDownloadMode);

		/// <summary>
		/// This is the long twin of GetLastDownloadRecipe5 and returns fourteen out values.
		/// Following the version rule stated at PutLastDownloadRecipe5, another field would go into
		/// a new numbered version, not into this list.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool GetLastDownloadRecipe5_Long(
			long? pStationIdentity,
			int nConveyorLaneType,
			out DateTime pdateDownloadTimeStamp,
			out string pbstrRecipeDisplayPath,
			out double pdRecipeTimestamp,
			out string pbstrProductionScheduleDisplayName,
			out string pbstrProductionScheduleElementID,
			out string pbstrJobDisplayName,
			out string pbstrLineDisplayName,
			out string pbstrStationDataGUID,
			out string pbstrLineJobGUID,
			out bool pbIsStopped,
			out bool pbIsDeactivated,
			out int nConveyorMode,
			out int recipeDownloadTeachMode,
			out int recipeDownloadMode);
	}
}
