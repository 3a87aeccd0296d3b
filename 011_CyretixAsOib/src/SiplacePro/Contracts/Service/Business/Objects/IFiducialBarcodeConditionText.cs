/*
 * Declares the session-bound WCF contract through which a client creates, reloads and edits one
 * barcode condition text object on the service. Instance operations name their object by the
 * triple nOid, nParentId, nServerId. A caller first gets an object from Create,
 * CreateWithInitialData or Reload, then passes those identifiers to set_Pattern or set_Type. Every
 * operation may report a typed SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    /// <summary>
    /// SessionMode.Required makes WCF reject bindings that cannot carry a session. The namespace
    /// and each operation's Name become part of the wire action names, so renaming either breaks
    /// clients built against the current values.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialBarcodeConditionText")]
    public interface IFiducialBarcodeConditionText
    {
        #region Methods
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialBarcodeConditionText Create();
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialBarcodeConditionText CreateWithInitialData(FiducialBarcodeConditionText dcInitializeData);
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialBarcodeConditionText Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Both setters take a string and return nothing; to see the stored state afterwards, a
        /// caller has to call Reload.
        /// </summary>
        [OperationContract(Name="set_Pattern")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Pattern(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name="set_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type(int nOid, int nParentId, int nServerId, string value);
        #endregion
    }
}
