/*
 * Declares the WCF service contract for FidShapeGroupCarrier objects. A client creates an object
 * with Create or CreateWithInitialData, fetches it with Reload, signals AssociationChanged, and
 * sets four properties one call at a time. There is no CreateInitialized here, so initial values
 * come either from a seed object or from setter calls after Create. Each later call passes nOid,
 * nParentId and nServerId. Each exists as an Obsolete int form and a _Long form, with
 * AssociationChanged keeping a third, older form.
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
    /// A session-capable binding is required, and the Namespace string fixes the contract's wire
    /// identity, so changing it breaks existing clients.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFidShapeGroupCarrier")]
    public interface IFidShapeGroupCarrier : IChannelPing
    {
        #region public methods
        #region Reload
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FidShapeGroupCarrier Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The long identifiers lift the int.MaxValue limit of the form above. Since int widens to
        /// long implicitly, an existing int id can be passed as it is.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeGroupCarrier Reload_Long(long nOid, long nParentId, long nServerId);
        #endregion

        #region AssociationChanged
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// Without a Name argument, the wire name is the method name, so renaming this method
        /// renames the operation for clients.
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
        FidShapeGroupCarrier Create();
        #endregion

        #region CreateWithInitialData
        /// <summary>
        /// Only the seed object carries initial values in one call. Otherwise each property needs
        /// its own setter call after Create.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeGroupCarrier CreateWithInitialData(FidShapeGroupCarrier dcInitializeData);
        #endregion

        #region set_Diameter
        /// <summary>
        /// Each setter returns void and changes only one property, so a caller that needs the
        /// resulting object calls Reload_Long afterwards.
        /// </summary>
        [OperationContract(Name = "set_Diameter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Diameter(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_Diameter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Diameter_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region set_DiameterTol
        [OperationContract(Name = "set_DiameterTol")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DiameterTol(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_DiameterTol_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DiameterTol_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region set_NumberOfEdges
        /// <summary>
        /// NumberOfEdges is the only int-valued property in this contract. Its value stays int in
        /// the _Long form too; only the identifiers widen.
        /// </summary>
        [OperationContract(Name = "set_NumberOfEdges")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NumberOfEdges(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "set_NumberOfEdges_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NumberOfEdges_Long(long nOid, long nParentId, long nServerId, int value);
        #endregion

        #region set_StartingAngle
        [OperationContract(Name = "set_StartingAngle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StartingAngle(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// StartingAngle is a double whose unit this contract does not state. Failures are declared
        /// as SiplaceProInterfaceFault, as on every other operation.
        /// </summary>
        [OperationContract(Name = "set_StartingAngle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StartingAngle_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion
        #endregion
    }
}
