/*
 * Declares the session-bound WCF contract for editing one remote object of this kind, named on
 * each call by nOid, nParentId and nServerId. Setters write scalar properties such as species,
 * pick-up places, timings, size, zero-point offset, colour and default feeder speed profile.
 * GetSize and GetOffsetZeroPoint read X and Y pairs back through out parameters. Several
 * properties exist both in an obsolete enum-typed form and in an _Int form that carries the value
 * as Int32. The pick-up Y rules and the feeder speed profiles are keyed collections, changed only
 * through Add, Remove and Clear.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.Transactions;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Communication.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Status.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Application;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Status.Objects;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;

using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Interfaces
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse bindings without sessions. The distinct namespace
    /// separates set_CycleTime and set_HeadWaitTime here from the operations with the same names in
    /// IIReserve.
    /// </summary>
    [ServiceContract(SessionMode = System.ServiceModel.SessionMode.Required, Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Interfaces/IIReserveType")]
	public interface IIReserveType
	{
		/// <summary>
		/// These three remain on the contract with an Obsolete message, so existing callers still
		/// compile, with a warning. Each profile maps an Int32 key1 to an Int32 value1, and Remove
		/// needs only key1.
		/// </summary>
		[OperationContract (Name = "FeederSpeedProfilesAdd")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		[Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
		void FeederSpeedProfilesAdd(int nOid, int nParentId, int nServerId, System.Int32 key1, System.Int32 value1);


		[OperationContract (Name = "FeederSpeedProfilesRemove")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		[Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
		void FeederSpeedProfilesRemove(int nOid, int nParentId, int nServerId, System.Int32 key1);


		[OperationContract (Name = "FeederSpeedProfilesClear")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		[Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
		void FeederSpeedProfilesClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// WCF returns out parameters in the reply message, so one round trip yields both pdX and
        /// pdY. set_SizeX and set_SizeY write the same two values one call at a time.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize(int nOid, int nParentId, int nServerId, out Double pdX, out Double pdY);

        /// <summary>
        /// Uses the same out-pair pattern as GetSize, with set_OffsetZeroPointX and
        /// set_OffsetZeroPointY as the matching setters.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, int nParentId, int nServerId, out Double pdX, out Double pdY);

		/// <summary>
		/// The _Int form carries the value as Int32 and is the non-obsolete counterpart of
		/// set_Species, which takes the ReserveSpecies type.
		/// </summary>
		[OperationContract (Name = "set_Species_Int")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_Species_Int(int nOid, int nParentId, int nServerId, System.Int32 value);


		[OperationContract (Name = "set_Species")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		void set_Species(int nOid, int nParentId, int nServerId, ReserveSpecies value);


		/// <summary>
		/// Follows the same split as the species setters: Int32 here, and the obsolete
		/// PickUpPlaceY-typed form below.
		/// </summary>
		[OperationContract (Name = "set_PickUpPlaceY_Int")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_PickUpPlaceY_Int(int nOid, int nParentId, int nServerId, System.Int32 value);


		[OperationContract (Name = "set_PickUpPlaceY")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		void set_PickUpPlaceY(int nOid, int nParentId, int nServerId, PickUpPlaceY value);


		[OperationContract (Name = "set_CycleTime")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_CycleTime(int nOid, int nParentId, int nServerId, System.Int32 value);


		[OperationContract (Name = "set_HeadWaitTime")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_HeadWaitTime(int nOid, int nParentId, int nServerId, System.Int32 value);


        [OperationContract(Name = "set_SizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]

        void set_SizeX(int nOid, int nParentId, int nServerId, System.Double value);

        [OperationContract(Name = "set_SizeY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]

        void set_SizeY(int nOid, int nParentId, int nServerId, System.Double value);

        [OperationContract(Name = "set_OffsetZeroPointX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]

        void set_OffsetZeroPointX(int nOid, int nParentId, int nServerId, System.Double value);

        [OperationContract(Name = "set_OffsetZeroPointY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]

        void set_OffsetZeroPointY(int nOid, int nParentId, int nServerId, System.Double value);

		/// <summary>
		/// Takes a System.Drawing.Color struct directly rather than an Int32 code, unlike the other
		/// enum-like settings in this contract.
		/// </summary>
		[OperationContract (Name = "set_Color")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);


		[OperationContract (Name = "set_ConsiderComponentHeight")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_ConsiderComponentHeight(int nOid, int nParentId, int nServerId, System.Boolean value);


		[OperationContract (Name = "set_DefaultFeederSpeedProfile")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_DefaultFeederSpeedProfile(int nOid, int nParentId, int nServerId, System.Int32 value);


		/// <summary>
		/// Takes the X pick-up place as Int32, the same encoding that set_PickUpPlaceY_Int uses for
		/// Y.
		/// </summary>
		[OperationContract (Name = "set_PickUpPlaceX_Int")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_PickUpPlaceX_Int(int nOid, int nParentId, int nServerId, System.Int32 value);


		/// <summary>
		/// Each rule is keyed by the pair key1 and key2, with a double value1. key1 is an Int32
		/// that stands in for the OperatorPickUpPlaceY enum of the obsolete forms. Remove must pass
		/// both keys, so rules (1, 0.5) and (1, 0.8) are separate entries, and removing one leaves
		/// the other.
		/// </summary>
		[OperationContract (Name = "PickUpPlaceYRules_IntAdd")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void PickUpPlaceYRules_IntAdd(int nOid, int nParentId, int nServerId, int key1, double key2, double value1);


		[OperationContract (Name = "PickUpPlaceYRules_IntRemove")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void PickUpPlaceYRules_IntRemove(int nOid, int nParentId, int nServerId, int key1, double key2);


		[OperationContract (Name = "PickUpPlaceYRules_IntClear")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void PickUpPlaceYRules_IntClear(int nOid, int nParentId, int nServerId);


		/// <summary>
		/// Takes the same inputs as PickUpPlaceYRules_IntAdd but returns an Int32 from the service,
		/// which the void Add cannot give.
		/// </summary>
		[OperationContract (Name = "PickUpPlaceYRules_IntAdd2")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		System.Int32 PickUpPlaceYRules_IntAdd2(int nOid, int nParentId, int nServerId, System.Int32 key1, double key2, double value1);


		/// <summary>
		/// The typed forms take OperatorPickUpPlaceY for key1. They are obsolete but still mapped
		/// to their own wire names.
		/// </summary>
		[OperationContract (Name = "PickUpPlaceYRulesAdd")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		void PickUpPlaceYRulesAdd(int nOid, int nParentId, int nServerId, OperatorPickUpPlaceY key1, double key2, double value1);


		[OperationContract (Name = "PickUpPlaceYRulesRemove")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		void PickUpPlaceYRulesRemove(int nOid, int nParentId, int nServerId, OperatorPickUpPlaceY key1, double key2);


		/// <summary>
		/// Takes no key and carries no Obsolete attribute, so it can be used next to
		/// PickUpPlaceYRules_IntClear.
		/// </summary>
		[OperationContract (Name = "PickUpPlaceYRulesClear")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void PickUpPlaceYRulesClear(int nOid, int nParentId, int nServerId);


		/// <summary>
		/// Obsolete typed counterpart of PickUpPlaceYRules_IntAdd2, returning an Int32 in the same
		/// way.
		/// </summary>
		[OperationContract (Name = "PickUpPlaceYRulesAdd2")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		System.Int32 PickUpPlaceYRulesAdd2(int nOid, int nParentId, int nServerId, OperatorPickUpPlaceY key1, double key2, double value1);
	}
}
