/*
 * Declares a session-bound WCF service contract for reloading, creating and editing one electrical
 * verification handling object. Every operation that works on an existing object names it by three
 * numbers on each call: an object id, a parent id and a server id. Each of those operations exists
 * twice: an obsolete form with Int32 ids and a "_Long" form that widens only those three ids to
 * Int64. Settings are written one property per call. The verification sequence is changed either
 * element by element through the VerificationSequence operations or all at once through its string
 * property.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.KeyMapping;
    using Cyretix.As.Foundation.Contracts.Service.KeyMapping;
    using Cyretix.As.Oib.SiplacePro.Contracts.Utilities.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Diagnostics;

        /// <summary>
        /// SessionMode.Required makes WCF refuse to open a host or channel whose binding cannot
        /// carry a session, so a sessionless binding fails at open time rather than on the first
        /// call. Inheriting IChannelPing means an implementation must also supply that interface's
        /// members.
        /// </summary>
        [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IElectricalVerificationHandling", SessionMode = SessionMode.Required)]
        public interface IElectricalVerificationHandling : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
        {


            /// <summary>
            /// The Name value fixes the wire operation name apart from the C# method name. Editing
            /// it changes the action that existing client proxies call. Obsolete only raises
            /// compile warnings for callers; the operation stays in the published contract and can
            /// still be called.
            /// </summary>
            [OperationContract(Name = "Reload")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

            

            /// <summary>
            /// This matches Reload except for the Int64 ids, so an object id above 2,147,483,647
            /// (Int32.MaxValue) can be reached only through this form.
            /// </summary>
            [OperationContract(Name = "Reload_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);


            

            /// <summary>
            /// This overload takes the association as an AssociationId, while the two below take it
            /// as a plain Int32.
            /// </summary>
            [OperationContract(Name = "AssociationChanged")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete()]
            void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, AssociationId aid);

            /// <summary>
            /// No Name is given, so WCF uses the method name itself as the operation name. The C#
            /// names must stay distinct, because WCF rejects two operations with the same name in
            /// one contract.
            /// </summary>
            [OperationContract]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);

            /// <summary>
            /// Only the three object ids are widened to Int64; the association id stays Int32.
            /// </summary>
            [OperationContract]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);


            /// <summary>
            /// Create takes no ids, unlike every other operation here except CreateWithInitialData.
            /// </summary>
            [OperationContract(Name = "Create")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling Create();

            /// <summary>
            /// The initial values arrive as one whole data object in a single call, instead of a
            /// Create followed by one set_ call per property.
            /// </summary>
            [OperationContract(Name = "CreateWithInitialData")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling dcInitializeData);

            
            
            /// <summary>
            /// Each set_ operation changes one property of the addressed object, so setting several
            /// properties costs one round trip each. This contract declares no getter for this
            /// property.
            /// </summary>
            [OperationContract(Name = "set_VerifyPeriodically")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void set_VerifyPeriodically(Int32 nOid, Int32 nParentId, Int32 nServerId, Boolean value);
                    

            /// <summary>
            /// This is the Int64-id form of the setter above, with the same Boolean value.
            /// </summary>
            [OperationContract(Name = "set_VerifyPeriodically_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void set_VerifyPeriodically_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);
                    
            
            
            
            /// <summary>
            /// The period travels as an Int32; the contract fixes neither its unit nor a valid
            /// range.
            /// </summary>
            [OperationContract(Name = "set_VerificationPeriod")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void set_VerificationPeriod(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);
                    

            /// <summary>
            /// Only the ids are widened; the period value itself stays Int32.
            /// </summary>
            [OperationContract(Name = "set_VerificationPeriod_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void set_VerificationPeriod_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);
                    
            
            
            
            /// <summary>
            /// This setter is Boolean like the other flag setters and is addressed by the same
            /// Int32 id triple.
            /// </summary>
            [OperationContract(Name = "set_VerifySequential")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void set_VerifySequential(Int32 nOid, Int32 nParentId, Int32 nServerId, Boolean value);
                    

            /// <summary>
            /// This is the Int64-id form of set_VerifySequential.
            /// </summary>
            [OperationContract(Name = "set_VerifySequential_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void set_VerifySequential_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);
                    
            
            
            
            /// <summary>
            /// This setter writes a single Boolean flag on the addressed object.
            /// </summary>
            [OperationContract(Name = "set_DiscardGrayZoneComponents")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void set_DiscardGrayZoneComponents(Int32 nOid, Int32 nParentId, Int32 nServerId, Boolean value);
                    

            /// <summary>
            /// This is the Int64-id form of set_DiscardGrayZoneComponents.
            /// </summary>
            [OperationContract(Name = "set_DiscardGrayZoneComponents_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void set_DiscardGrayZoneComponents_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);
                    
            
            
            
            /// <summary>
            /// This Boolean setter is declared separately from set_DiscardGrayZoneComponents, so
            /// each flag is sent in its own call.
            /// </summary>
            [OperationContract(Name = "set_DisposeGrayZoneComponentsInRejectBin")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void set_DisposeGrayZoneComponentsInRejectBin(Int32 nOid, Int32 nParentId, Int32 nServerId, Boolean value);
                    

            /// <summary>
            /// This is the Int64-id form of set_DisposeGrayZoneComponentsInRejectBin.
            /// </summary>
            [OperationContract(Name = "set_DisposeGrayZoneComponentsInRejectBin_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void set_DisposeGrayZoneComponentsInRejectBin_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);
                    
            
            

            /// <summary>
            /// Of the properties in this contract, only the verification sequence has both a getter
            /// and a setter, and it is exchanged as one String.
            /// </summary>
            [OperationContract(Name = "get_VerificationSequenceString")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            String get_VerificationSequenceString(Int32 nOid, Int32 nParentId, Int32 nServerId);


            /// <summary>
            /// This replaces the sequence in one call with a String, instead of through the
            /// element-wise VerificationSequence operations below.
            /// </summary>
            [OperationContract(Name = "set_VerificationSequenceString")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void set_VerificationSequenceString(Int32 nOid, Int32 nParentId, Int32 nServerId, String value);

            
            /// <summary>
            /// This is the Int64-id form of the string getter; the returned value is still a
            /// String.
            /// </summary>
            [OperationContract(Name = "get_VerificationSequenceString_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            String get_VerificationSequenceString_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);


            /// <summary>
            /// This is the Int64-id form of the string setter.
            /// </summary>
            [OperationContract(Name = "set_VerificationSequenceString_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void set_VerificationSequenceString_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, String value);


            
            
            


            /// <summary>
            /// Unlike VerificationSequenceAdd, this add operation returns an Int32 to the caller.
            /// </summary>
            [OperationContract(Name = "VerificationSequenceAdd2")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            Int32 VerificationSequenceAdd2(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);
            
            /// <summary>
            /// The return type widens to Int64 together with the ids, while the value being added
            /// stays Int32.
            /// </summary>
            [OperationContract(Name = "VerificationSequenceAdd2_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            Int64 VerificationSequenceAdd2_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);
            
            


            /// <summary>
            /// This adds one Int32 value and returns nothing.
            /// </summary>
            [OperationContract(Name = "VerificationSequenceAdd")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void VerificationSequenceAdd(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

            /// <summary>
            /// This removes by position, given as nIndex.
            /// </summary>
            [OperationContract(Name = "VerificationSequenceRemove")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void VerificationSequenceRemove(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 nIndex);

            /// <summary>
            /// This takes no value and acts on the whole sequence of the addressed object.
            /// </summary>
            [OperationContract(Name = "VerificationSequenceClear")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void VerificationSequenceClear(Int32 nOid, Int32 nParentId, Int32 nServerId);

            /// <summary>
            /// Two keys are passed, nKey1 and nKey2, so one call names both elements.
            /// </summary>
            [OperationContract(Name = "VerificationSequenceSwap")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void VerificationSequenceSwap(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 nKey1, Int32 nKey2);

            /// <summary>
            /// This takes a source key and a target key, nKeyFrom and nKeyTo.
            /// </summary>
            [OperationContract(Name = "VerificationSequenceMove")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void VerificationSequenceMove(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 nKeyFrom, Int32 nKeyTo);

            

            /// <summary>
            /// The _Long list operations widen only the object ids; the added value stays Int32.
            /// </summary>
            [OperationContract(Name = "VerificationSequenceAdd_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void VerificationSequenceAdd_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

            /// <summary>
            /// nIndex stays Int32 even though the ids are Int64.
            /// </summary>
            [OperationContract(Name = "VerificationSequenceRemove_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void VerificationSequenceRemove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 nIndex);

            /// <summary>
            /// This is the Int64-id form of VerificationSequenceClear.
            /// </summary>
            [OperationContract(Name = "VerificationSequenceClear_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void VerificationSequenceClear_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

            /// <summary>
            /// nKey1 and nKey2 stay Int32 in the _Long form.
            /// </summary>
            [OperationContract(Name = "VerificationSequenceSwap_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void VerificationSequenceSwap_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 nKey1, Int32 nKey2);

            /// <summary>
            /// nKeyFrom and nKeyTo stay Int32 in the _Long form.
            /// </summary>
            [OperationContract(Name = "VerificationSequenceMove_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void VerificationSequenceMove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 nKeyFrom, Int32 nKeyTo);
        }
}
