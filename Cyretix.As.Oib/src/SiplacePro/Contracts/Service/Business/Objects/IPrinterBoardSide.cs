/*
 * Declares the session-based WCF contract for a printer board side. It has the same base shape as
 * the other printer contracts: obsolete int-id Reload and AssociationChanged operations beside
 * their long-id replacements, plus Create and CreateWithInitialData. Beyond those, every property
 * operation exists only in its _Long form, addressing the object by object id, parent id and
 * server id as long values. Linked objects (dedicated board support, its 180 variant and the
 * stencil image) each get the same five operations: two getters, a Ref getter and two nullable
 * setters. OptionalFiducials is handled as a list through add, remove, clear, swap and move.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The session requirement means the binding must support sessions. The Namespace is part of
    /// the wire identity of every operation below, so it must stay as clients expect.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterBoardSide")]
    public interface IPrinterBoardSide : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        #region Interface Members

        #region Reload
        /// <summary>
        /// Obsolete int-id form; ids above 2,147,483,647 cannot be expressed here, so Reload_Long
        /// is the current route.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterBoardSide Reload(int nOid, int nParentId, int nServerId);
        #endregion

        #region Reload_Long
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoardSide Reload_Long(long nOid, long nParentId, long nServerId);
        #endregion

        #region AssociationChanged
        /// <summary>
        /// Obsolete with no message and taking an AssociationId value. AssociationChanged_Int sends
        /// the same notice with the association as a plain int.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        #endregion

        #region AssociationChanged_Int
        [OperationContract(Name="AssociationChanged_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        #endregion

        #region AssociationChanged_Int_Long
        /// <summary>
        /// Current AssociationChanged form: the object ids are long, but the association id remains
        /// an int.
        /// </summary>
        [OperationContract(Name="AssociationChanged_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        #endregion

        #region Create
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoardSide Create();
        #endregion

        #region CreateWithInitialData
        /// <summary>
        /// Receives a PrinterBoardSide to start from, whereas Create takes no arguments.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoardSide CreateWithInitialData(PrinterBoardSide dcInitializeData);
        #endregion

        #region UseSupportVacuumWhilePrinting
        #region set_UseSupportVacuumWhilePrinting_Int_Long

        /// <summary>
        /// Setter with an int value and no getter in this contract. The name keeps _Int_Long even
        /// though no int-id form of this property exists here.
        /// </summary>
        [OperationContract(Name="set_UseSupportVacuumWhilePrinting_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseSupportVacuumWhilePrinting_Int_Long(long nOid, long nParentId, long nServerId, int value);

        #endregion
        #endregion

        #region FirstOrSecondPass
        #region set_FirstOrSecondPass_Int_Long

        /// <summary>
        /// Another int-valued setter without a getter. Because the contract types the value as int,
        /// the signature itself places no bound on its range.
        /// </summary>
        [OperationContract(Name="set_FirstOrSecondPass_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FirstOrSecondPass_Int_Long(long nOid, long nParentId, long nServerId, int value);

        #endregion
        #endregion

        #region UnderClearance
        #region set_UnderClearance_Long

        /// <summary>
        /// UnderClearance travels as a double, and this contract offers no getter for it.
        /// </summary>
        [OperationContract(Name="set_UnderClearance_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UnderClearance_Long(long nOid, long nParentId, long nServerId, double value);

        #endregion
        #endregion

        #region DedicatedBoardSupport
        #region get_DedicatedBoardSupportNi_Long

        /// <summary>
        /// The Ni getter and the plain getter both return the DedicatedBoardSupport contract, and
        /// their signatures are identical apart from the name.
        /// </summary>
        [OperationContract(Name="get_DedicatedBoardSupportNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        DedicatedBoardSupport get_DedicatedBoardSupportNi_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region get_DedicatedBoardSupport_Long

        [OperationContract(Name="get_DedicatedBoardSupport_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        DedicatedBoardSupport get_DedicatedBoardSupport_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region set_DedicatedBoardSupport_Long

        /// <summary>
        /// Accepts Nullable&lt;long&gt;, so a client may send null.
        /// set_DedicatedBoardSupportRef_Long has the same signature under the argument name
        /// nCouplerOid.
        /// </summary>
        [OperationContract(Name="set_DedicatedBoardSupport_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DedicatedBoardSupport_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        #endregion

        #region set_DedicatedBoardSupportRef_Long

        [OperationContract(Name="set_DedicatedBoardSupportRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DedicatedBoardSupportRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);

        #endregion

        #region get_DedicatedBoardSupportRef_Long

        /// <summary>
        /// Returns a non-nullable long, unlike the nullable values the two setters take.
        /// </summary>
        [OperationContract(Name="get_DedicatedBoardSupportRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_DedicatedBoardSupportRef_Long(long nOid, long nParentId, long nServerId);

        #endregion
        #region get_DedicatedBoardSupport180Ni_Long

        /// <summary>
        /// The 180 group mirrors the DedicatedBoardSupport group one for one: the same types and
        /// the same five operations, each with its own wire name.
        /// </summary>
        [OperationContract(Name="get_DedicatedBoardSupport180Ni_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        DedicatedBoardSupport get_DedicatedBoardSupport180Ni_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region get_DedicatedBoardSupport180_Long

        [OperationContract(Name="get_DedicatedBoardSupport180_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        DedicatedBoardSupport get_DedicatedBoardSupport180_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region set_DedicatedBoardSupport180_Long

        [OperationContract(Name="set_DedicatedBoardSupport180_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DedicatedBoardSupport180_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        #endregion

        #region set_DedicatedBoardSupport180Ref_Long

        [OperationContract(Name="set_DedicatedBoardSupport180Ref_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DedicatedBoardSupport180Ref_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);

        #endregion

        #region get_DedicatedBoardSupport180Ref_Long

        [OperationContract(Name="get_DedicatedBoardSupport180Ref_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_DedicatedBoardSupport180Ref_Long(long nOid, long nParentId, long nServerId);

        #endregion
        #endregion

        #region StencilImage
        #region get_StencilImageNi_Long

        /// <summary>
        /// StencilImage follows the same pattern of get, Ni get, set, Ref set and Ref get,
        /// returning the StencilImage contract from both getters.
        /// </summary>
        [OperationContract(Name="get_StencilImageNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StencilImage get_StencilImageNi_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region get_StencilImage_Long

        [OperationContract(Name="get_StencilImage_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StencilImage get_StencilImage_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region set_StencilImage_Long

        [OperationContract(Name="set_StencilImage_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StencilImage_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        #endregion

        #region set_StencilImageRef_Long

        [OperationContract(Name="set_StencilImageRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StencilImageRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);

        #endregion

        #region get_StencilImageRef_Long

        [OperationContract(Name="get_StencilImageRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_StencilImageRef_Long(long nOid, long nParentId, long nServerId);

        #endregion
        #endregion

        #region VacuumSource
        #region set_VacuumSource_Int_Long

        /// <summary>
        /// An int value with long ids and no getter, like the other _Int_Long setters in this
        /// contract.
        /// </summary>
        [OperationContract(Name="set_VacuumSource_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VacuumSource_Int_Long(long nOid, long nParentId, long nServerId, int value);

        #endregion
        #endregion

        #region HoldStencil
        #region set_HoldStencil_Long

        /// <summary>
        /// A bool setter with no matching getter in this contract.
        /// </summary>
        [OperationContract(Name="set_HoldStencil_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HoldStencil_Long(long nOid, long nParentId, long nServerId, bool value);

        #endregion
        #endregion

        #region PrinterProgramProductName
        #region get_PrinterProgramProductName_Long

        /// <summary>
        /// The only operation in this contract that returns a string, and the only property here
        /// with a getter but no setter.
        /// </summary>
        [OperationContract(Name="get_PrinterProgramProductName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PrinterProgramProductName_Long(long nOid, long nParentId, long nServerId);

        #endregion
        #endregion

        #region OptionalFiducials
        #region OptionalFiducialsAdd_Long

        /// <summary>
        /// Add sends a Nullable&lt;long&gt; value, while Remove, Swap and Move take int arguments.
        /// Entries are therefore addressed by int even though the values added are long.
        /// </summary>
        [OperationContract(Name="OptionalFiducialsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void OptionalFiducialsAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        #endregion

        #region OptionalFiducialsRemove_Long

        /// <summary>
        /// Removes the entry named by nIndex, an int, while the object ids stay long.
        /// </summary>
        [OperationContract(Name="OptionalFiducialsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void OptionalFiducialsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

        #endregion

        #region OptionalFiducialsClear_Long

        /// <summary>
        /// Needs only the three object ids, with no index or value.
        /// </summary>
        [OperationContract(Name="OptionalFiducialsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void OptionalFiducialsClear_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region OptionalFiducialsSwap_Long

        /// <summary>
        /// Swap takes two int keys, nKey1 and nKey2, and Move takes nKeyFrom and nKeyTo. Both
        /// operations act on the same collection that Add and Remove change.
        /// </summary>
        [OperationContract(Name="OptionalFiducialsSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void OptionalFiducialsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

        #endregion

        #region OptionalFiducialsMove_Long

        [OperationContract(Name="OptionalFiducialsMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void OptionalFiducialsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);

        #endregion
        #endregion

        #endregion
    }
}
