/*
 * Declares the WCF service contract for FidShapeGroupNotch objects. Its shape follows the carrier
 * contract: Create and CreateWithInitialData produce an object, Reload fetches one by nOid,
 * nParentId and nServerId, AssociationChanged signals a change, and setters change one double
 * property per call. Each identifier-taking operation exists in an Obsolete int form and a _Long
 * form, with AssociationChanged keeping a third form that takes an AssociationId.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

    /// <summary>
    /// SessionMode.Required makes WCF reject bindings without session support. The Namespace string
    /// identifies the contract on the wire.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFidShapeGroupNotch")]
    public interface IFidShapeGroupNotch : IChannelPing
    {
        #region public methods
        #region Reload
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FidShapeGroupNotch Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The long forms accept ids above int.MaxValue, 2,147,483,647, which the int forms cannot
        /// carry.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeGroupNotch Reload_Long(long nOid, long nParentId, long nServerId);
        #endregion

        #region AssociationChanged
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// The wire name defaults to the method name because no Name is set.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        #endregion

        #region Create
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeGroupNotch Create();
        #endregion

        #region CreateWithInitialData
        /// <summary>
        /// The seed object supplies initial values in one round trip, instead of three separate
        /// setter calls after Create.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeGroupNotch CreateWithInitialData(FidShapeGroupNotch dcInitializeData);
        #endregion

        #region set_Length
        /// <summary>
        /// Each _Long setter keeps the argument order of its int twin. The distinct wire names are
        /// needed because WCF allows only one operation per name in a contract.
        /// </summary>
        [OperationContract(Name = "set_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Length(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_Length_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region set_Depth
        [OperationContract(Name = "set_Depth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Depth(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_Depth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Depth_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region set_Radius
        [OperationContract(Name = "set_Radius")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Radius(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Last pair in the contract. As with Length and Depth, the call returns void, so checking
        /// the stored value takes a Reload_Long.
        /// </summary>
        [OperationContract(Name = "set_Radius_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Radius_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion
        #endregion
    }
}
