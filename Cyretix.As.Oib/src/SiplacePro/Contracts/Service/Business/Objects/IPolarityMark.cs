/*
 * Declares the session-bound WCF service contract for remote operations on a polarity mark object,
 * which has a side and a type drawn from the PolarityMarkSide and PolarityMarkType enums. It
 * covers creating and reloading a mark, signalling association changes, and setting its side or
 * type. Existing marks are named on every call by an object id, a parent id and a server id. Each
 * property has two setters, one taking the enum and one taking an int, and only the int setters
 * have a current long-identifier form, so every non-obsolete way to set a property passes an int.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    [ServiceContract(
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPolarityMark",
        SessionMode = SessionMode.Required)]
    public interface IPolarityMark : IChannelPing
    {
        /// <summary>
        /// Unlike in the point contracts, even the initializing create is obsolete here, while
        /// Create and CreateWithInitialData carry no obsolete marking. Both arguments are nullable,
        /// so either may be omitted.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        PolarityMark CreateInitialized(System.Nullable<PolarityMarkSide> objPolarityMarkSide, System.Nullable<PolarityMarkType> objPolarityMarkType);
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PolarityMark Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PolarityMark Reload_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "AssociationChanged")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PolarityMark Create();
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PolarityMark CreateWithInitialData(PolarityMark dcInitializeData);

        /// <summary>
        /// The int setters let a caller send a side as a plain number; the contract itself places
        /// no restriction on which numbers it accepts.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_PolarityMarkSide_Int")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PolarityMarkSide_Int(int nOid, int nParentId, int nServerId, int  value);

        /// <summary>
        /// This is the only non-obsolete way to set the side, so callers holding a PolarityMarkSide
        /// value must cast it to int before calling.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_PolarityMarkSide_Int_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PolarityMarkSide_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// The enum-typed setter exists only with int identifiers and is obsolete, with no
        /// long-identifier counterpart.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_PolarityMarkSide")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PolarityMarkSide(int nOid, int nParentId, int nServerId, PolarityMarkSide  value);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_PolarityMarkType_Int")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PolarityMarkType_Int(int nOid, int nParentId, int nServerId, int  value);

        /// <summary>
        /// As with the side, the type must be passed as an int in order to use long identifiers.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_PolarityMarkType_Int_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PolarityMarkType_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// This setter is obsolete like the enum-typed side setter; the int setter above is the
        /// only other way to set the type.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_PolarityMarkType")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PolarityMarkType(int nOid, int nParentId, int nServerId, PolarityMarkType  value);
    }
}
