/*
 * Defines a session-required WCF contract for AtxCommon objects. It covers reloading one object by
 * its three ids, reporting an association change, creating an object empty or from initial data,
 * and setting six numeric properties. Reload and the association-change operations come in
 * Obsolete int-id forms and in long-id forms, while the setters take long ids only: four send a
 * double and two an int. Faults the service declares arrive as the fault type named in each
 * FaultContract.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

//Auto-generated code
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region IAtxCommon

    /// <summary>
    /// Contract for accessing objects of type AtxCommon
    /// </summary>
    /// <remarks>
    /// Adapter generated code
    /// </remarks>
    [ServiceContract(SessionMode = SessionMode.Required,
        Namespace = @"http://www.oib-contracts.example/OIB/2008/05/ValvirioPro/Contracts/Service/Business/Objects/IAtxCommon")]
    public interface IAtxCommon : IChannelPing
    {
        #region GetOperations

        /// <summary>
        /// The int form carries ids only up to 2,147,483,647, and calling it warns the caller
        /// toward Reload_Long.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        AtxCommon Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns the addressed object as an AtxCommon data contract.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        AtxCommon Reload_Long(long nOid, long nParentId, long nServerId);


        #endregion

        #region SetOperations

        /// <summary>
        /// Obsolete without a message; the association is passed as an AssociationId.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// With no Name set, the wire name is the method name, which stays distinct from
        /// "AssociationChanged"; aid is a plain int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Only the ids widen to long; aid stays int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        #endregion

        #region Class Operations

        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        AtxCommon Create();

        /// <summary>
        /// The argument is serialized into the request, so later changes to dcInitializeData do not
        /// reach the service; use the returned AtxCommon.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        AtxCommon CreateWithInitialData(AtxCommon dcInitializeData);

        #endregion

        #region Property Set Operations

        /// <summary>
        /// Each setter changes one property per call, so setting all six costs six round trips.
        /// </summary>
        [OperationContract(Name = "set_IdlePressure_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IdlePressure_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name = "set_SystemPressure_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SystemPressure_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Takes an int value, unlike the double-valued pressure setters.
        /// </summary>
        [OperationContract(Name = "set_TransferHeadSize_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TransferHeadSize_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Also takes an int value.
        /// </summary>
        [OperationContract(Name = "set_GridSpeedCoefficient_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GridSpeedCoefficient_Long(long nOid, long nParentId, long nServerId, int value);

        [OperationContract(Name = "set_PastePressureDelay_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PastePressureDelay_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// This contract has no getter for any of these six properties.
        /// </summary>
        [OperationContract(Name = "set_PressureDecayInterval_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PressureDecayInterval_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion
    }
    #endregion
}
