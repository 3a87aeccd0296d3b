/*
 * Declares the session-bound WCF contract for a paste-dispenser parameter set. Clients reload a
 * set by the nOid, nParentId and nServerId triple, create one empty or from seed data, and report
 * association changes. They write single fields through six set_ operations, each taking the long
 * triple plus one value. Int-keyed Reload and AssociationChanged_Int are Obsolete and point to the
 * long forms.
 */
#pragma warning disable 1591

using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// A binding without session support makes WCF fail when the host or channel opens, because
    /// SessionMode is Required.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IParameterSetPasteDispenser", SessionMode=SessionMode.Required)]
    public interface IParameterSetPasteDispenser : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// SiplaceProInterfaceFault is declared on every operation, so clients can catch
        /// FaultException of that type. This int form triggers an Obsolete compile warning.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteDispenser Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The long-keyed replacement for Reload. It returns the complete
        /// ParameterSetPasteDispenser data contract.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteDispenser Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Obsolete with no message. The association id is the AssociationId type here rather than
        /// an int.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// No Name is set, so this is exposed on the wire as AssociationChanged_Int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Long id triple, int association id, and the wire name taken from the method name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteDispenser Create();

        /// <summary>
        /// dcInitializeData has the same data contract type the method returns.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteDispenser CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteDispenser dcInitializeData);

        /// <summary>
        /// The set_ operations are request-reply even though they return void, so each call waits
        /// for the service and can see the declared fault.
        /// </summary>
        [OperationContract(Name="set_PasteDispensePosition_Int_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PasteDispensePosition_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        [OperationContract(Name="set_DispenseRate_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DispenseRate_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Like the other setters with _Int_Long in their names, this one takes an int value.
        /// </summary>
        [OperationContract(Name="set_PasteWhileClean_Int_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PasteWhileClean_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// This is the one bool-valued setter in this contract.
        /// </summary>
        [OperationContract(Name="set_PasteWithBoard_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PasteWithBoard_Long(long nOid, long nParentId, long nServerId, bool value);
        
        [OperationContract(Name="set_DeferPasteDispense_Int_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DeferPasteDispense_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Takes an int value, like all the setters here except the bool one above.
        /// </summary>
        [OperationContract(Name="set_DeferBoardCount_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DeferBoardCount_Long(long nOid, long nParentId, long nServerId, int value);
    }
}
#pragma warning restore 1591
