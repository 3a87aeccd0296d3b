/*
 * Defines the WCF service contract through which clients create, reload and edit Group business
 * objects. The contract requires a session and inherits IChannelPing. The Create,
 * CreateWithInitialData and CreateInitialized operations return a Group data object. Every other
 * operation identifies one existing Group by three values: object id, parent id and server id.
 * Most operations come in pairs: an obsolete variant that takes int ids and a current variant that
 * takes long ids, with a distinct wire name ending in _Long. Each setter or getter changes or
 * reads exactly one attribute per call. Any operation may report failure as a
 * SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System.ServiceModel;
    using System;
    
    
    /// <summary>
    /// SessionMode.Required makes WCF reject, when the host or channel opens, any endpoint whose
    /// binding cannot carry a session, so every client must use a session-capable binding. The
    /// Namespace value and the interface name form the contract's identity on the wire, and the
    /// operation names are appended to it to build SOAP actions. Changing either one breaks clients
    /// built against the current contract. WCF does not allow two operations with the same name, so
    /// each long-id variant gets its own explicit Name instead of overloading the int method.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.pnp-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Object" +
        "s/IGroup")]
    public interface IGroup : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {

		/// <summary>
		/// Method to create an object with initialization data.
		/// </summary>
		[Obsolete()]		
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group CreateInitialized(System.Nullable<int> nNumberOfLeads, System.Nullable<double> dPitch, System.Nullable<double> dAngle, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dPitchLimitError, System.Nullable<double> dOffsetZ, System.Nullable<double> dColinearityTolerance, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.LeadType> objLeadType, int objLead);

		/// <summary>
		/// Method to reload an existing object of type SiplacePro.Contracts.Data.Business.Objects.Group.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Method to reload an existing object of type SiplacePro.Contracts.Data.Business.Objects.Group.
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This obsolete variant takes an AssociationId value, while the _Int variants below take
        /// the association as a plain int, and only the _Int_Long variant takes long ids. Unlike
        /// most operations here, AssociationChanged_Int and AssociationChanged_Int_Long set no
        /// explicit Name, so WCF uses the C# method name as the operation name. Renaming either
        /// method therefore changes its wire name and breaks existing callers, whereas renaming an
        /// operation with an explicit Name does not.
        /// </summary>
        [Obsolete()]
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

		/// <summary>
		/// Method called when an association has changed.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// Method called when an association has changed.
		/// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		/// <summary>
		/// Method to create an object.
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group Create();

        /// <summary>
        ///  Method to create an object with initial data
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group dcInitializeData);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_NumberOfLeads")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NumberOfLeads(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// to set the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_NumberOfLeads_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NumberOfLeads_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_Pitch")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Pitch(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Pitch_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Pitch_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_PitchLimitError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PitchLimitError(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PitchLimitError_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PitchLimitError_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_ColinearityTolerance")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ColinearityTolerance(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ColinearityTolerance_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ColinearityTolerance_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_SymetricalPitchLimits")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SymetricalPitchLimits(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>
		/// to set the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SymetricalPitchLimits_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SymetricalPitchLimits_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_PitchLimitErrorY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PitchLimitErrorY(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PitchLimitErrorY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PitchLimitErrorY_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_Alignment")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Alignment(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// to set the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Alignment_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Alignment_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_LeadType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LeadType_Int(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// to set the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LeadType_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LeadType_Int_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_LeadType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LeadType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.LeadType value);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_Lead")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Lead(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

		/// <summary>
		/// to set the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Lead_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Lead_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

		/// <summary>
		/// to get the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="get_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_Name(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// to get the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Name_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_Name_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Name(int nOid, int nParentId, int nServerId, string value);

		/// <summary>
		/// to set the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);

		/// <summary>
		/// to set the attribute
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZ")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// to set the attribute
		/// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZ_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
