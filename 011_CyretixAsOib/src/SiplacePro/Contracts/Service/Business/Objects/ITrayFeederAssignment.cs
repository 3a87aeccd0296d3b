/*
 * Declares the sessionful WCF contract for tray-feeder-assignment objects. The create operations
 * return a TrayFeederAssignment data contract. The rest act on an existing assignment named by
 * nOid, nParentId and nServerId. Its settable attributes are the X, Y and Z offsets and an
 * orientation, offered both as an int and in the obsolete Orientation90Degrees form.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.DataMembers.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System;
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.ServiceModel.Attributes;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Enums;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.DataMembers.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
	using Cyretix.As.Oib.Common.Exceptions;
	[System.ServiceModel.ServiceContract(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.placementvendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrayFeederAssignment")]
	public interface ITrayFeederAssignment
	{
		// CREATE
		[System.ServiceModel.OperationContract(Name="CreateInitialized")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrayFeederAssignment CreateInitialized(
			double? dOffsetX, 
			double? dOffsetY, 
			double? dOffsetZ);
	
		/// <summary>
		/// Returns a new TrayFeederAssignment data contract for the assignment named by the triple.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="Reload")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrayFeederAssignment Reload(
			int nOid, 
			int nParentId, 
			int nServerId);
		
		/// <summary>
		/// Obsolete, so C# callers get a compiler warning; the association arrives as an
		/// AssociationId, while AssociationChanged_Int carries an int.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "AssociationChanged")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(
			int nOid, 
			int nParentId, 
			int nServerId, 
			AssociationId aid);
	
		/// <summary>
		/// The suffix gives this operation a wire name distinct from AssociationChanged, as WCF
		/// requires within one contract.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int aid);
	
		// CREATE
		[System.ServiceModel.OperationContract(Name="Create")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrayFeederAssignment Create();
	
		// CREATE
		[System.ServiceModel.OperationContract(Name="CreateWithInitialData")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrayFeederAssignment CreateWithInitialData(TrayFeederAssignment dcInitializeData);
	
		// ATTRIBUTES
		[System.ServiceModel.OperationContract(Name="set_OffsetX")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetX(
			int nOid, 
			int nParentId, 
			int nServerId, 
			double value);
	
		/// <summary>
		/// Each offset axis has its own setter, so a call changes only that axis.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="set_OffsetY")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetY(
			int nOid, 
			int nParentId, 
			int nServerId, 
			double value);
	
		/// <summary>
		/// The Z offset is the third of the values also passed together to CreateInitialized as
		/// nullable doubles.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="set_OffsetZ")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetZ(
			int nOid, 
			int nParentId, 
			int nServerId, 
			double value);
	
		/// <summary>
		/// Sends the orientation as a plain int.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="set_Orientation_Int")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Orientation_Int(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int value);
	
		/// <summary>
		/// Obsolete, so C# callers get a compiler warning. It sends the same attribute as
		/// set_Orientation_Int, typed as Orientation90Degrees.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="set_Orientation")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void set_Orientation(
			int nOid, 
			int nParentId, 
			int nServerId, 
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.Orientation90Degrees value);
	}
}
