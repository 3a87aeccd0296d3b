/*
 * Declares a session-bound WCF contract for tape feeder types, each addressed by one nOid. Clients
 * load a type by path name or by id. They then read its dimensions and its hole and zero-point
 * offsets, check a start track, or get a value derived from a component length. Results come back
 * as return values or as out parameters.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using System.Resources;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;




    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "ITapeFeederType")]
    public interface ITapeFeederType
    {

        /// <summary>
        /// Unlike ITableType.AcceptStartTrack, this form takes no feeder type argument, only the
        /// type id and the track.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AcceptStartTrack(int nOid, int lStartTrack);

        [OperationContract(Name="Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType Load(string strPathName);

        [OperationContract(Name="LoadNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType LoadNi(string strPathName);

        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType Load(int nOid);

        [OperationContract(Name="LoadFromIdNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType LoadNi(int nOid);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Returns only X and Y, whereas GetSize and GetOffsetZeroPoint also return Z.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetHole1Hole2(int nOid, out double pdX, out double pdY);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Parameter names such as dComponentLenght become element names in the request message, so
        /// renaming one breaks clients compiled against this contract.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetPUPValue(int nOid, double dComponentLenght);
    }
}
