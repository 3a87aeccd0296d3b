/*
 * Declares two session-bound WCF service contracts for working with GroupGrid and GroupGridMissing
 * data objects through remote calls. Each contract has factories, a Reload that returns an
 * object's state as a data contract, AssociationChanged notifications, and one operation per
 * property write or read. Every per-object operation takes the same three identifiers, first as
 * int and then, in a matching operation whose Name ends in _Long, as long, and the int forms are
 * marked Obsolete. Because SessionMode is Required, all calls made through one proxy share one
 * session, and the binding used must support sessions.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;


    /// <summary>
    /// The Namespace string, together with each OperationContract Name, makes up the SOAP action
    /// that clients bind to. Editing either breaks existing clients even if the C# signature stays
    /// the same. SessionMode.Required makes WCF refuse a binding that cannot carry a session when
    /// the host or channel is created, instead of failing on the first call.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGroupGrid", SessionMode=SessionMode.Required)]
    public interface IGroupGrid : IChannelPing
    {        
        /// <summary>
        /// Obsolete without a message, so callers get only the generic compiler warning and no
        /// pointer to a replacement. The seven measurements are nullable doubles and the lead type
        /// is a nullable enum, so a caller can leave any of them unset. objLead is a plain int and
        /// must always be supplied. Create and CreateWithInitialData are the factories in this
        /// contract that are not obsolete.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        GroupGrid CreateInitialized(
                        System.Nullable<System.Double> dAngle,
                        System.Nullable<System.Double> dOffsetX,
                        System.Nullable<System.Double> dOffsetY,
                        System.Nullable<System.Double> dGroupPitch,
                        System.Nullable<System.Double> dPitch,
                        System.Nullable<System.Double> dPitchLimitError,
                        System.Nullable<System.Double> dOffsetZ,
                        System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.LeadType> objLeadType,
                        int objLead
                        );

        /// <summary>
        /// Int-identifier form of Reload. Its Obsolete message points callers to Reload_Long.
        /// Widening int to long never loses a value, so moving a caller over only changes the
        /// method name, never the identifiers it passes.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GroupGrid Reload(
                        int nOid, 
                        int nParentId, 
                        int nServerId
                        );
        
        /// <summary>
        /// Returns the object named by the three long identifiers as a GroupGrid data contract. A
        /// distinct Name is needed because WCF allows no two operations in one contract to share a
        /// name, so plain C# overloads cannot be used. Every long-identifier operation in this file
        /// therefore carries the _Long suffix.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        GroupGrid Reload_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId
                        );
        
        /// <summary>
        /// The association is passed here as an AssociationId value. This form is obsolete without
        /// a message and has no long-identifier twin, so nothing that uses the AssociationId type
        /// remains current.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Passes aid as a plain int. The replacement below keeps aid as an int and widens only the
        /// three object identifiers.
        /// </summary>
        [OperationContract(Name="AssociationChanged_Int")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Current notification form. It returns nothing, so the only thing the caller gets back is
        /// success or a SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name="AssociationChanged_Int_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no arguments, so every starting value of the new GroupGrid is chosen by the
        /// service.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        GroupGrid Create();

        /// <summary>
        /// Sends a complete GroupGrid data contract in one message. The per-property setters below
        /// each cost their own round trip, so this is the one-call way to supply many values at
        /// once.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        GroupGrid CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid dcInitializeData);

        /// <summary>
        /// Obsolete enum-valued form. It returns ObjectBase rather than GroupGrid, so the caller
        /// receives the result through that wider type and must handle it as such.
        /// </summary>
        [OperationContract(Name="NewLeadType")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewLeadType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.LeadType newVal);
        
        /// <summary>
        /// Same operation, but the lead type is passed as an int instead of the enum. Because it is
        /// a plain int, the contract puts no limit on which values reach the service.
        /// </summary>
        [OperationContract(Name="NewLeadType_Int")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewLeadType_Int(int nOid, int nParentId, int nServerId, int newVal);
        
        /// <summary>
        /// The only NewLeadType form that is not obsolete. It takes long identifiers and an int
        /// lead-type value, and returns ObjectBase.
        /// </summary>
        [OperationContract(Name="NewLeadType_Int_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewLeadType_Int_Long(long nOid, long nParentId, long nServerId, int newVal);



        /// <summary>
        /// From here on each property is written by a pair: an obsolete int-identifier operation
        /// and its _Long replacement, identical except for the identifier width. Each setter
        /// changes one value per call, so updating several properties takes one message each within
        /// the session.
        /// </summary>
        [OperationContract(Name="set_Angle")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        double value
                        );
        
        /// <summary>
        /// Angle travels as a double. The contract itself applies no unit or range check, and a
        /// rejection can only come back as a SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name="set_Angle_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        double value
                        );

        /// <summary>
        /// Obsolete int-identifier setter for OffsetX. Each coordinate has its own setter.
        /// </summary>
        [OperationContract(Name="set_OffsetX")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        double value
                        );
        
        /// <summary>
        /// OffsetX, OffsetY and OffsetZ have separate setters, so one coordinate can change without
        /// resending the others.
        /// </summary>
        [OperationContract(Name="set_OffsetX_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        double value
                        );

        /// <summary>
        /// Obsolete int-identifier setter for OffsetY.
        /// </summary>
        [OperationContract(Name="set_OffsetY")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        double value
                        );
        
        /// <summary>
        /// Long-identifier setter for OffsetY, taking a double with no range stated in the
        /// contract.
        /// </summary>
        [OperationContract(Name="set_OffsetY_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        double value
                        );

        /// <summary>
        /// Obsolete int-identifier setter for GroupPitch.
        /// </summary>
        [OperationContract(Name="set_GroupPitch")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GroupPitch(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        double value
                        );
        
        /// <summary>
        /// GroupPitch and Pitch are written by separate calls. The contract links neither value to
        /// the other.
        /// </summary>
        [OperationContract(Name="set_GroupPitch_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_GroupPitch_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        double value
                        );

        /// <summary>
        /// Obsolete int-identifier setter for Pitch.
        /// </summary>
        [OperationContract(Name="set_Pitch")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Pitch(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        double value
                        );
        
        /// <summary>
        /// Long-identifier setter for Pitch, taking a double.
        /// </summary>
        [OperationContract(Name="set_Pitch_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Pitch_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        double value
                        );

        /// <summary>
        /// PitchLimitError has a separate Y counterpart below, but no X-suffixed twin. Together
        /// with the symmetry flag these are three independent calls, so the contract alone does not
        /// keep them consistent with each other.
        /// </summary>
        [OperationContract(Name="set_PitchLimitError")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PitchLimitError(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        double value
                        );
        
        /// <summary>
        /// Long-identifier setter for PitchLimitError.
        /// </summary>
        [OperationContract(Name="set_PitchLimitError_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PitchLimitError_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        double value
                        );

        /// <summary>
        /// Obsolete int-identifier setter for the Y pitch limit.
        /// </summary>
        [OperationContract(Name="set_PitchLimitErrorY")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PitchLimitErrorY(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        double value
                        );
        
        /// <summary>
        /// Long-identifier setter for the Y pitch limit, taking a double.
        /// </summary>
        [OperationContract(Name="set_PitchLimitErrorY_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PitchLimitErrorY_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        double value
                        );

        /// <summary>
        /// Takes a bool rather than a number. The operation Name is part of the wire contract, so a
        /// client must match it exactly, spelling included.
        /// </summary>
        [OperationContract(Name="set_SymetricalPitchLimits")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SymetricalPitchLimits(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        bool value
                        );
        
        /// <summary>
        /// Long-identifier form of the symmetry flag setter, with the same Name rule.
        /// </summary>
        [OperationContract(Name="set_SymetricalPitchLimits_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SymetricalPitchLimits_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        bool value
                        );

        /// <summary>
        /// Alignment is passed as a plain int, not as an enum, so the contract places no
        /// restriction on which values reach the service.
        /// </summary>
        [OperationContract(Name="set_Alignment")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Alignment(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        int value
                        );
        
        /// <summary>
        /// Long-identifier Alignment setter; the value itself stays an int.
        /// </summary>
        [OperationContract(Name="set_Alignment_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Alignment_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        int value
                        );

        /// <summary>
        /// NumberOfLeads, NumberOfGroups and Name are the only GroupGrid properties with getters in
        /// this contract. Each getter returns one value per round trip.
        /// </summary>
        [OperationContract(Name="get_NumberOfLeads")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Int32 get_NumberOfLeads(
                        int nOid, 
                        int nParentId, 
                        int nServerId
                        );
        
        /// <summary>
        /// Long-identifier getter for NumberOfLeads, returning Int32 regardless of the identifier
        /// width.
        /// </summary>
        [OperationContract(Name="get_NumberOfLeads_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Int32 get_NumberOfLeads_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId
                        );
        
        /// <summary>
        /// Obsolete int-identifier setter for NumberOfLeads, paired with the getter above.
        /// </summary>
        [OperationContract(Name="set_NumberOfLeads")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NumberOfLeads(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        int value
                        );
        
        /// <summary>
        /// The value stays an int, and the contract shows no check on sign or size.
        /// </summary>
        [OperationContract(Name="set_NumberOfLeads_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NumberOfLeads_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        int value
                        );

        /// <summary>
        /// Obsolete int-identifier getter for NumberOfGroups.
        /// </summary>
        [OperationContract(Name="get_NumberOfGroups")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Int32 get_NumberOfGroups(
                        int nOid, 
                        int nParentId, 
                        int nServerId
                        );
        
        /// <summary>
        /// Long-identifier getter for NumberOfGroups, returning Int32.
        /// </summary>
        [OperationContract(Name="get_NumberOfGroups_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Int32 get_NumberOfGroups_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId
                        );
        
        /// <summary>
        /// Obsolete int-identifier setter for NumberOfGroups.
        /// </summary>
        [OperationContract(Name="set_NumberOfGroups")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NumberOfGroups(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        int value
                        );
        
        /// <summary>
        /// Long-identifier setter for NumberOfGroups, taking an int.
        /// </summary>
        [OperationContract(Name="set_NumberOfGroups_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NumberOfGroups_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        int value
                        );

        /// <summary>
        /// Obsolete int-identifier getter for Name.
        /// </summary>
        [OperationContract(Name="get_Name")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.String get_Name(
                        int nOid, 
                        int nParentId, 
                        int nServerId
                        );
        
        /// <summary>
        /// The string result may be null over the wire, since WCF serializes a null string as null.
        /// </summary>
        [OperationContract(Name="get_Name_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.String get_Name_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId
                        );
        
        /// <summary>
        /// Obsolete int-identifier setter for Name.
        /// </summary>
        [OperationContract(Name="set_Name")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        System.String value
                        );
        
        /// <summary>
        /// The contract does not forbid passing null or an empty string as value.
        /// </summary>
        [OperationContract(Name="set_Name_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Name_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        System.String value
                        );

        /// <summary>
        /// Int-valued lead-type setter. Its long-identifier replacement is set_LeadType_Int_Long.
        /// The enum-valued set_LeadType below has no long-identifier form, so current callers pass
        /// the lead type as an int.
        /// </summary>
        [OperationContract(Name="set_LeadType_Int")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LeadType_Int(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        int value
                        );
        
        /// <summary>
        /// Long-identifier lead-type setter, taking the lead type as an int.
        /// </summary>
        [OperationContract(Name="set_LeadType_Int_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LeadType_Int_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        int value
                        );

        /// <summary>
        /// Enum-valued and obsolete, with no _Long twin.
        /// </summary>
        [OperationContract(Name="set_LeadType")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LeadType(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.LeadType value
                        );

        /// <summary>
        /// Takes a Nullable&lt;Int32&gt;, so null is a valid argument. The long replacement widens
        /// the value itself to Nullable&lt;Int64&gt; as well as the identifiers, so it can carry
        /// values above Int32.MaxValue, such as 3000000000, which this form cannot.
        /// </summary>
        [OperationContract(Name="set_Lead")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Lead(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        System.Nullable<System.Int32> value
                        );
        
        /// <summary>
        /// Long-identifier Lead setter, taking a Nullable&lt;Int64&gt; value.
        /// </summary>
        [OperationContract(Name="set_Lead_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Lead_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        System.Nullable<Int64> value
                        );

        /// <summary>
        /// Obsolete int-identifier setter for OffsetZ.
        /// </summary>
        [OperationContract(Name="set_OffsetZ")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        double value
                        );
        
        /// <summary>
        /// Long-identifier OffsetZ setter; the value is a double, like the other offsets.
        /// </summary>
        [OperationContract(Name="set_OffsetZ_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        double value
                        );

        /// <summary>
        /// First of five operations on the GroupGridsMissing entries of one GroupGrid. Add takes a
        /// value, Remove takes an index, Swap takes two keys, Move takes a from and a to key, and
        /// Clear takes nothing beyond the identifiers. Add takes a nullable value, as set_Lead
        /// does.
        /// </summary>
        [OperationContract(Name="GroupGridsMissingAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GroupGridsMissingAdd(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        System.Nullable<System.Int32> value
                        );
        
        /// <summary>
        /// As with set_Lead_Long, the added value widens to Nullable&lt;Int64&gt; together with the
        /// identifiers.
        /// </summary>
        [OperationContract(Name="GroupGridsMissingAdd_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GroupGridsMissingAdd_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        System.Nullable<Int64> value
                        );

        /// <summary>
        /// Removal is by int position, not by value.
        /// </summary>
        [OperationContract(Name="GroupGridsMissingRemove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GroupGridsMissingRemove(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        int nIndex
                        );
        
        /// <summary>
        /// The index stays an int in the long form; only the object identifiers widen.
        /// </summary>
        [OperationContract(Name="GroupGridsMissingRemove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GroupGridsMissingRemove_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        int nIndex
                        );

        /// <summary>
        /// Obsolete int-identifier form of Clear, which takes only the identifiers.
        /// </summary>
        [OperationContract(Name="GroupGridsMissingClear")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GroupGridsMissingClear(
                        int nOid, 
                        int nParentId, 
                        int nServerId
                        );
        
        /// <summary>
        /// Long-identifier form of Clear.
        /// </summary>
        [OperationContract(Name="GroupGridsMissingClear_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GroupGridsMissingClear_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId
                        );

        /// <summary>
        /// Obsolete int-identifier form of Swap, taking two int keys.
        /// </summary>
        [OperationContract(Name="GroupGridsMissingSwap")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GroupGridsMissingSwap(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        int nKey1,
                        int nKey2
                        );
        
        /// <summary>
        /// Both keys stay ints in the long form.
        /// </summary>
        [OperationContract(Name="GroupGridsMissingSwap_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GroupGridsMissingSwap_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        int nKey1,
                        int nKey2
                        );

        /// <summary>
        /// Obsolete int-identifier form of Move, taking a from key and a to key.
        /// </summary>
        [OperationContract(Name="GroupGridsMissingMove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GroupGridsMissingMove(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        int nKeyFrom,
                        int nKeyTo
                        );
        
        /// <summary>
        /// nKeyFrom and nKeyTo stay ints in the long form, so the number of entries these
        /// operations can address is bounded by int.
        /// </summary>
        [OperationContract(Name="GroupGridsMissingMove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GroupGridsMissingMove_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        int nKeyFrom,
                        int nKeyTo
                        );

    }

    /// <summary>
    /// Second contract with its own Namespace, which keeps its SOAP actions distinct from
    /// IGroupGrid's even where operation names such as Reload and Create repeat. It offers setters
    /// for four int properties and no getters, so reading values goes through the objects that
    /// Reload returns.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGroupGridMissing", SessionMode=SessionMode.Required)]
    public interface IGroupGridMissing : IChannelPing
    {        
        /// <summary>
        /// Unlike IGroupGrid's CreateInitialized, this one is not obsolete. All four int arguments
        /// are nullable, so a caller can leave any of them unset.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        GroupGridMissing CreateInitialized(
                        System.Nullable<System.Int32> nFirstRow,
                        System.Nullable<System.Int32> nNumberOfRows,
                        System.Nullable<System.Int32> nFirstColumn,
                        System.Nullable<System.Int32> nNumberOfColumns
                        );

        /// <summary>
        /// Obsolete int-identifier Reload. Reload_Long below is the replacement.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GroupGridMissing Reload(
                        int nOid, 
                        int nParentId, 
                        int nServerId
                        );
        
        /// <summary>
        /// Returns the object named by the three long identifiers as a GroupGridMissing data
        /// contract.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        GroupGridMissing Reload_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId
                        );
        
        /// <summary>
        /// Obsolete form taking an AssociationId value, with no long-identifier twin.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Int-valued association form, obsolete in favour of the _Long variant.
        /// </summary>
        [OperationContract(Name="AssociationChanged_Int")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Current notification form. aid stays an int while the identifiers are long.
        /// </summary>
        [OperationContract(Name="AssociationChanged_Int_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no arguments, so every starting value is chosen by the service.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        GroupGridMissing Create();

        /// <summary>
        /// Sends one complete GroupGridMissing data contract instead of four separate setter calls.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        GroupGridMissing CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGridMissing dcInitializeData);

        /// <summary>
        /// FirstRow, NumberOfRows, FirstColumn and NumberOfColumns each have their own plain-int
        /// setter, and the contract has no combined call. Changing both start and count of a range
        /// therefore takes two messages, and no bound or sign check appears in the contract.
        /// </summary>
        [OperationContract(Name="set_FirstRow")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FirstRow(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        int value
                        );
        
        /// <summary>
        /// Long-identifier setter for FirstRow, taking an int.
        /// </summary>
        [OperationContract(Name="set_FirstRow_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FirstRow_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        int value
                        );

        /// <summary>
        /// Obsolete int-identifier setter for NumberOfRows.
        /// </summary>
        [OperationContract(Name="set_NumberOfRows")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NumberOfRows(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        int value
                        );
        
        /// <summary>
        /// Long-identifier setter for NumberOfRows, taking an int.
        /// </summary>
        [OperationContract(Name="set_NumberOfRows_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NumberOfRows_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        int value
                        );

        /// <summary>
        /// Obsolete int-identifier setter for FirstColumn.
        /// </summary>
        [OperationContract(Name="set_FirstColumn")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FirstColumn(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        int value
                        );
        
        /// <summary>
        /// Long-identifier setter for FirstColumn, taking an int.
        /// </summary>
        [OperationContract(Name="set_FirstColumn_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FirstColumn_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        int value
                        );

        /// <summary>
        /// Obsolete int-identifier setter for NumberOfColumns.
        /// </summary>
        [OperationContract(Name="set_NumberOfColumns")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NumberOfColumns(
                        int nOid, 
                        int nParentId, 
                        int nServerId,
                        int value
                        );
        
        /// <summary>
        /// Long-identifier setter for NumberOfColumns. Like the other three, the value stays an int
        /// while only the identifiers widen.
        /// </summary>
        [OperationContract(Name="set_NumberOfColumns_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NumberOfColumns_Long(
                        long nOid, 
                        long nParentId, 
                        long nServerId,
                        int value
                        );

    }
}
