/*
 * WCF service contract for nozzle cross section objects: creating them, optionally from initial
 * shape and dimension values, reloading them, signalling association changes, and setting single
 * geometric properties. Operations on an existing object address it by OID, parent ID and server
 * ID. Most operations have an int-identifier form marked Obsolete and a long form. Shape can be
 * set as the NozzleCrossSectionShape type or as a plain int, and some properties have only a long
 * form. Errors are declared as the typed fault.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.ServiceModel;
using System;

// Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleCrossSection
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleCrossSection")]
	public interface INozzleCrossSection : IChannelPing
	{
		/// <summary>
		/// Every argument is nullable, so a caller can pass only some of the initial values. The
		/// operation is marked Obsolete without a message; Create or CreateWithInitialData cover
		/// creation otherwise.
		/// </summary>
		[OperationContract(Name="CreateInitialized"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete]
		NozzleCrossSection CreateInitialized(NozzleCrossSectionShape? objShape, double? dInnerWidth, double? dInnerLength, double? dOuterWidth, double? dOuterLength, int? nSeparationNumber);

		/// <summary>
		/// The three identifiers together address one object. The long form below takes the same
		/// three values as long.
		/// </summary>
		[OperationContract(Name="Reload"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		NozzleCrossSection Reload(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="Reload_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleCrossSection Reload_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name="AssociationChanged"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		[OperationContract(Name="Create"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleCrossSection Create();

		[OperationContract(Name="CreateWithInitialData"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleCrossSection CreateWithInitialData(NozzleCrossSection dcInitializeData);

		/// <summary>
		/// Shape sent as a plain int, with wire name "set_Shape_Int". The long-identifier form is
		/// set_Shape_Int_Long, so a long-OID caller passes the shape as int.
		/// </summary>
		[OperationContract(Name="set_Shape_Int"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Shape_Int(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name="set_Shape_Int_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Shape_Int_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// This is the only setter here that takes the NozzleCrossSectionShape type directly. It
		/// has int identifiers only.
		/// </summary>
		[OperationContract(Name="set_Shape"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Shape(int nOid, int nParentId, int nServerId, NozzleCrossSectionShape value);

		[OperationContract(Name="set_InnerWidth"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_InnerWidth(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name="set_InnerWidth_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_InnerWidth_Long(long nOid, long nParentId, long nServerId, double value);

		[OperationContract(Name="set_InnerLength"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_InnerLength(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name="set_InnerLength_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_InnerLength_Long(long nOid, long nParentId, long nServerId, double value);

		[OperationContract(Name="set_SeparationNumber"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SeparationNumber(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name="set_SeparationNumber_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SeparationNumber_Long(long nOid, long nParentId, long nServerId, int value);

		[OperationContract(Name="set_OuterWidth"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OuterWidth(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name="set_OuterWidth_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OuterWidth_Long(long nOid, long nParentId, long nServerId, double value);

		[OperationContract(Name="set_OuterLength"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OuterLength(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name="set_OuterLength_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OuterLength_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// HasTipCube and OuterHeight have long-identifier forms only, with no int counterparts.
		/// Their attributes are split across two lines and name the fault type in full, which has
		/// the same effect as the combined attribute form used above.
		/// </summary>
		[OperationContract(Name="set_HasTipCube_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_HasTipCube_Long(long nOid, long nParentId, long nServerId, bool value);

		[OperationContract(Name="set_OuterHeight_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_OuterHeight_Long(long nOid, long nParentId, long nServerId, double value);
	}
}
