/*
 * Declares a session-bound WCF contract for a tape feeder instance. A feeder is obtained from one
 * of the Create operations. Later operations address it with nOid, nParentId and nServerId in that
 * order to change its start track, fixed flag, offsets and feeder type, or to copy components from
 * another feeder. Its tape reserves are managed through add, remove and clear operations. Typed
 * reads come in a plain form and an Ni form that differ only in a serialization attribute, and
 * references to related objects travel as nullable ints.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using System.Resources;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;




    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "ITapeFeeder")]
    public interface ITapeFeeder
    {

        /// <summary>
        /// Every value except objType is nullable, so a client may leave out the start track, the
        /// fixed flag or any of the three offsets; objType must always be sent.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder CreateInitialized(System.Nullable<int> nStartTrack, System.Nullable<bool> bFixed, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dOffsetZ, int objType);

        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder Create();

        /// <summary>
        /// Second overload of Create. WCF needs a unique operation name within a contract, so this
        /// one travels as CreateOverloadedConstructor while its CLR name stays Create.
        /// </summary>
        [OperationContract(Name="CreateOverloadedConstructor")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder Create(System.Nullable<int> initObj);

        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder dcInitializeData);

        /// <summary>
        /// GetOffset returns all three axes at once through out parameters. SetOffset writes all
        /// three in one round trip, while set_OffsetX, set_OffsetY and set_OffsetZ below each
        /// change a single axis per call.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);

        /// <summary>
        /// SetAllFixed and SetAllUnFixed take nothing beyond the object handle, whereas set_Fixed
        /// takes an explicit bool.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAllFixed(int nOid, int nParentId, int nServerId);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutFeederType(int nOid, int nParentId, int nServerId, System.Nullable<int> pFeederType);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAllUnFixed(int nOid, int nParentId, int nServerId);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CopyComponents(int nOid, int nParentId, int nServerId, System.Nullable<int> sourceFeeder);

        /// <summary>
        /// nDivision is a plain int, so a division number must always be given; the result comes
        /// back as a TapeReserve data object.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve TapeReserveFromDivision(int nOid, int nParentId, int nServerId, int nDivision);

        [OperationContract(Name="set_StartTrack")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StartTrack(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_Fixed")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Fixed(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name="set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_OffsetZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="get_TypeNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType get_TypeNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType get_Type(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="set_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// set_TypeRef sends the related object's id as nCouplerOid, and get_TypeRef returns that
        /// reference as a plain int.
        /// </summary>
        [OperationContract(Name="set_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        [OperationContract(Name="get_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TypeRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// TapeReservesAdd sends a key and a value, both nullable. TapeReservesRemove needs only
        /// the key, and TapeReservesClear takes just the object handle.
        /// </summary>
        [OperationContract(Name="TapeReservesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TapeReservesAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> value1);

        [OperationContract(Name="TapeReservesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TapeReservesRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1);

        [OperationContract(Name="TapeReservesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TapeReservesClear(int nOid, int nParentId, int nServerId);
    }
}
