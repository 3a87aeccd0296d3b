/*
 * Declares a session-bound WCF contract for fixed tape reserve types, each addressed by a single
 * nOid. After loading a type by path name or by id, clients ask it for values derived from
 * component width or length, feeder speed profile and tape pitch. They can also read its two-axis
 * size and zero point and its list of supported pick-up position values.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using System.Resources;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;




    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "ITapeFixedReserveType")]
    public interface ITapeFixedReserveType
    {

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetPUPValue(int nOid, double dComponentLenght);

        [OperationContract(Name="Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType Load(string strPathName);

        [OperationContract(Name="LoadNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType LoadNi(string strPathName);

        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType Load(int nOid);

        [OperationContract(Name="LoadFromIdNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType LoadNi(int nOid);

        /// <summary>
        /// GetPUPYOffset returns a double and GetDefaultPitch below returns an int, both computed
        /// from the same component width argument.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetPUPYOffset(int nOid, double dComponentWidthInTape);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetDefaultPitch(int nOid, double dComponentWidthInTape);

        /// <summary>
        /// Both arguments are plain ints, so a speed profile and a tape pitch must be sent on every
        /// call.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetFeederCycleTime(int nOid, int lFeederSpeedProfile, int lTapePitch);

        /// <summary>
        /// Only X and Y come back here, unlike the three-axis GetSize of ITapeFeederType.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize(int nOid, out double pdX, out double pdY);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY);

        /// <summary>
        /// Returns a non-generic ArrayList, so the contract does not fix the element type and
        /// callers must cast each item. The Ni form differs from get_SupportedPickUpPositionValues
        /// only by the ReferencePreservingDataContractFormat attribute.
        /// </summary>
        [OperationContract(Name="get_SupportedPickUpPositionValuesNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_SupportedPickUpPositionValuesNi(int nOid);

        [OperationContract(Name="get_SupportedPickUpPositionValues")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_SupportedPickUpPositionValues(int nOid);
    }
}
